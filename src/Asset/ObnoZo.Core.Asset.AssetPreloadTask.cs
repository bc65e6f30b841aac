/*
 * One preload step: it stores an address and, when run, loads that asset as AssetType through the
 * given loader. The handle comes back as IDisposable for later release.
 */
namespace ObnoZo.Core.Asset
{
    using ObnoZo.Asset;

    using Cysharp.Threading.Tasks;

    using System;

    internal sealed class AssetPreloadTask<AssetType> : IAssetPreloadTask
    {
        private string m_Address;

        public AssetPreloadTask(string address)
        {
            m_Address = address;
        }

        public async UniTask<IDisposable> LoadAsync(IAssetLoader assetLoader)
        {
            return await assetLoader.LoadAssetAsync<AssetType>(m_Address);
        }
    }
}
