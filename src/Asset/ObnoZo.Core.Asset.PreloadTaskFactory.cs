/*
 * Creates a preload task for one asset of the given type by address.
 */
namespace ObnoZo.Core.Asset
{
    public static class PreloadTaskFactory
    {
        public static IAssetPreloadTask Create<AssetType>(string address)
        {
            return new AssetPreloadTask<AssetType>(address);
        }
    }
}
