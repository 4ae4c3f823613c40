/*
 * Exposes a product's application settings store along with the product, bundle, store and
 * publisher codes and keys that identify it.
 */
using System.Configuration;

namespace Jaltetor.TechWriter.Common
{
	public interface ILicensedProduct
	{
		ApplicationSettingsBase Settings { get; }
		string ProductCode { get; }
		string BundleCode { get; }
		string BundleKey { get; }
		string StoreCode { get; }
		string PublisherKey { get; }
	}
}
