using System;
using Jaltetor.TechWriter.Common;
using Jaltetor.TechWriter.Native;
using System.Reflection;
using Microsoft.Win32;
using System.Security;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;

namespace Jaltetor.TechWriter.Common
{
	/// <summary>
	/// A provider for <c>TechWriterLicense</c>.
	/// </summary>
	public class TechWriterLicenseProvider : LicenseProvider
	{
		private static TechWriterLicense mLicense;


		/// <summary>
		/// Gets a license for a user of a TechWriter product if one is available.
		/// </summary>
		/// <param name="context">A <c>LicenseContext</c> object that describes the licensing context. May not be null.</param>
		/// <param name="type">A <c>Type</c> object that represents the type of a user of a licensed component that the <c>LicenseProvider</c> can provide a license for.</param>
		/// <param name="instance">An object that identifies the user of the licensed component. May not be null.</param>
		/// <param name="allowExceptions">Set to <c>true</c> to allow licensing exceptions.</param>
		/// <returns>
		/// A <c>License</c> object for the component, or <c>null</c> if a license cannot be provided.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// The <c>context</c> argument is null.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// The <c>type</c> argument is null.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// The <c>instance</c> argument is null.
		/// </exception>
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (context == null)
			{
				throw new ArgumentNullException("context");
			}
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}
			if (instance == null)
			{
				throw new ArgumentNullException("instance");
			}

			string message = null;
			if (mLicense == null)
			{
				ILicensedProduct product = instance as ILicensedProduct;
				if (product != null)
				{
					// Try to find a valid saved license first
					string key = product.Settings["LicenseKey"] as string;	
					if (key.StartsWith(product.ProductCode)) 
					{
						string user = product.Settings["LicenseUser"] as string;
						if (Validate(key, user, product.PublisherKey))
						{
							mLicense = new TechWriterLicense(key, user, LicenseType.Full, 0);
						}
					}
					else if (key.StartsWith(product.BundleCode))
					{
						string user = product.Settings["LicenseUser"] as string;
						if (Validate(key, user, product.BundleKey))
						{
							mLicense = new TechWriterLicense(key, user, LicenseType.Full, 0);
						}
					}
					else // User key does not exist or is not valid. Look for a trial
					{
						// Compute how many days the trial has been running
						string file = Assembly.GetAssembly(type).Location;
						DirectoryInfo info = new DirectoryInfo(Path.GetDirectoryName(file));	
						DateTime now = DateTime.Now;
						TimeSpan timeLeft = now.Subtract(info.LastWriteTime);
						
						mLicense = new TechWriterLicense(key, key, LicenseType.Trial, timeLeft.TotalDays);
					}
				}
			}

			if (allowExceptions && mLicense == null)
			{
				if (message == null)
				{
					throw new LicenseException(type);
				}
				else
				{
					throw new LicenseException(type, instance, message);
				}
			}
			return mLicense;
		}


		/// <summary>
		/// Validates a user key against the SoftwarePassport system.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// This exception is thrown if the <code>key</code> argument is null.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// This exception is thrown if the <code>user</code> argument is null.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// This exception is thrown if the <code>publisher</code> argument is null.
		/// </exception>
		public static bool Validate(string key, string user, string publisher)
		{
			if (key == null)
			{
				throw new ArgumentNullException("key");
			}

			if (user == null)
			{
				throw new ArgumentNullException("user");
			}

			if (publisher == null)
			{
				throw new ArgumentNullException("publisher");
			}
			
			Jaltetor.TechWriter.Native.LicenseManager lm = new Jaltetor.TechWriter.Native.LicenseManager();

			int result = lm.ValidateSerialNumber(key, user, string.Empty, publisher);

			if (result > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Opens a web page that inititates the e-sellerate buy sequence.
		/// </summary>
		/// <param name="product">The product that is to be purchased. May not be null.</param>
		/// <param name="edition">The name of the edition of the product this is e.g. C++, or VB6.</param>
		/// <param name="license">The current license. May not be null.</param>
		/// <exception cref="System.ArgumentNullException">The <code>product</code> argument is null.</exception>
		/// <exception cref="System.ArgumentNullException">The <code>license</code> argument is null.</exception>
		public static int Buy(ILicensedProduct product, string edition, TechWriterLicense license)
		{
			if (product == null)
			{
				throw new ArgumentNullException("product");
			}
			if (license == null)
			{
				throw new ArgumentNullException("license");
			}

			string keyName = string.Format(@"HKEY_CURRENT_USER\Software\Digital River\SoftwarePassport\Jaltetor Ltd.\TechWriter 2009 for {0}s\0", edition);
			string buyURL = Registry.GetValue(keyName, "BuyURL", null) as string;
			if (buyURL == null)
			{
				buyURL = string.Format(@"http://store.esellerate.net/s.aspx?s={0}", "STOREFRONT_ID");
				Process.Start(buyURL);
				return 1928;
			}
			Process.Start(buyURL);
			return 1928;
		}
	}
}
