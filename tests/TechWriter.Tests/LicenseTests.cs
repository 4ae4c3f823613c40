/*
 * Asks TechWriterLicenseProvider for a licence for a small ILicensedProduct whose key and user sit
 * in user-scoped settings. An empty key gives a Trial licence; keys starting with the product or
 * bundle code end in a LicenseException.
 */
using System.ComponentModel;
using System.Configuration;
using System.Reflection;
using Jaltetor.TechWriter.Common;
using Xunit;

namespace TechWriter.Tests
{
    // TechWriterLicenseProvider: an empty key gives the trial; a serial number with the product or bundle prefix goes
    // to the licence library, whose stand-in refuses it. (Enter Serial's refusal: ServicesTests.)
    public class LicenseTests
    {
        /// <summary>
        /// Both settings default to empty, so a new product starts with no key and no user.
        /// </summary>
        private class ProductSettings : ApplicationSettingsBase
        {
            [UserScopedSetting, DefaultSettingValue("")]
            public string LicenseKey { get { return (string)this["LicenseKey"]; } set { this["LicenseKey"] = value; } }

            [UserScopedSetting, DefaultSettingValue("")]
            public string LicenseUser { get { return (string)this["LicenseUser"]; } set { this["LicenseUser"] = value; } }
        }

        private class Product : ILicensedProduct
        {
            private readonly ProductSettings mSettings = new ProductSettings();
            public ApplicationSettingsBase Settings { get { return mSettings; } }
            public string ProductCode { get { return "TW09WBE"; } }
            public string BundleCode { get { return "TW09STE"; } }
            public string BundleKey { get { return "YOUR_BUNDLE_KEY"; } }
            public string StoreCode { get { return "YOUR_STORE_CODE"; } }
            public string PublisherKey { get { return "YOUR_PUBLISHER_KEY"; } }
        }

        private static License GetLicense(Product product)
        {
            // The provider keeps the first licence it grants for the process; each test starts afresh.
            typeof(TechWriterLicenseProvider).GetField("mLicense", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Called directly with LicenseManager's current context and the product instance whose
            // settings hold the key.
            return new TechWriterLicenseProvider().GetLicense(LicenseManager.CurrentContext, typeof(Product), product, true);
        }

        [Fact]
        public void EmptyKeyGivesTrial()
        {
            TechWriterLicense license = (TechWriterLicense)GetLicense(new Product());
            Assert.Equal(LicenseType.Trial, license.LicenseType);
        }

        [Theory]
        [InlineData("TW09WBE-1234-5678")]
        [InlineData("TW09STE-1234-5678")]
        public void SerialNumberIsRefused(string key)
        {
            Product product = new Product();
            // The values are set through the settings indexer on this instance only; nothing is
            // saved.
            product.Settings["LicenseKey"] = key;
            product.Settings["LicenseUser"] = "A User";
            Assert.Throws<LicenseException>(() => GetLicense(product));
        }
    }
}
