/*
 * The licence TechWriterLicenseProvider grants: a trial, counted in days since the program was
 * installed, or a full licence for a serial number and its user. Update turns a trial into a full
 * licence when the serial number entered validates, and keeps it in the product's settings.
 */
using System;
using System.ComponentModel;

namespace Jaltetor.TechWriter.Common
{
	public class TechWriterLicense : License
	{
		private string mLicenseKey;
		private string mUserName;
		private LicenseType mLicenseType;
		private double mDays;

		public TechWriterLicense( string key, string user, LicenseType licenseType, double days )
		{
			mLicenseKey = key;
			mUserName = user;
			mLicenseType = licenseType;
			mDays = days;
		}

		public override string LicenseKey
		{
			get { return mLicenseKey; }
		}

		public string UserName
		{
			get { return mUserName; }
		}

		public LicenseType LicenseType
		{
			get { return mLicenseType; }
		}

		/// <summary>
		/// Days since the program was installed; 0 for a full licence.
		/// </summary>
		public double Days
		{
			get { return mDays; }
		}

		/// <summary>
		/// Validates a serial number as the provider does, by its product or bundle prefix, and on
		/// success saves it and its user in the product's settings and makes this licence full.
		/// </summary>
		public bool Update( ILicensedProduct product, string key, string user )
		{
			if( product == null )
			{
				throw new ArgumentNullException( "product" );
			}
			if( key == null || user == null )
			{
				return false;
			}

			string publisher;
			if( key.StartsWith( product.ProductCode ) )
			{
				publisher = product.PublisherKey;
			}
			else if( key.StartsWith( product.BundleCode ) )
			{
				publisher = product.BundleKey;
			}
			else
			{
				return false;
			}

			if( !TechWriterLicenseProvider.Validate( key, user, publisher ) )
			{
				return false;
			}

			product.Settings["LicenseKey"] = key;
			product.Settings["LicenseUser"] = user;
			product.Settings.Save();

			mLicenseKey = key;
			mUserName = user;
			mLicenseType = LicenseType.Full;
			mDays = 0;
			return true;
		}

		public override void Dispose()
		{
		}
	}
}
