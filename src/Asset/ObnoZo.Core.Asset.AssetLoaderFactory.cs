/*
 * Entry point for asset loading. The factory hands out an Addressables-backed loader, fresh
 * preloaders, a shared empty preloader, and a way to combine two preloaders. Loaded assets and
 * instances come back wrapped in a handle whose Dispose releases them through Addressables no more
 * than once.
 */
namespace ObnoZo.Core.Asset
{
    using ObnoZo.Asset;

    using UniRx;

    using Cysharp.Threading.Tasks;

    using UnityEngine;

    using System.Threading;

    using UnityEngine.SceneManagement;
    using UnityEngine.AddressableAssets;
    using UnityEngine.ResourceManagement.ResourceProviders;

    public static class AssetLoaderFactory
    {
        public static IAssetLoader CreateAssetLoader()
        {
            return new AssetLoader();
        }

        public static IControllableAssetPreloader CreateAssetPreloader()
        {
            return new AssetPreloader();
        }

        public static IAssetPreloader CreateEmptyPreloader()
        {
            return AssetPreloader.Empty;
        }

        /// <summary>
        /// Empty is one shared instance matched by reference. Combining with it just returns the
        /// other side, and two empties stay Empty. Any two preloaders that are not that instance
        /// get wrapped, even if one of them has no tasks.
        /// </summary>
        public static IAssetPreloader CompositePreloader(IAssetPreloader assetPreloader1, IAssetPreloader assetPreloader2)
        {
            if (assetPreloader1 == AssetPreloader.Empty && assetPreloader2 == AssetPreloader.Empty)
            {
                return AssetPreloader.Empty;
            }

            if(assetPreloader1 == AssetPreloader.Empty)
            {
                return assetPreloader2;
            }
            
            if(assetPreloader2 == AssetPreloader.Empty)
            {
                return assetPreloader1;
            }

            return new CompositePreloader(assetPreloader1, assetPreloader2);
        }
    }

    internal sealed class AssetLoader : IAssetLoader
    {
        /// <summary>
        /// The token is checked only after the load finishes. If cancellation was requested by
        /// then, the asset is released at once and the handle comes back already marked released,
        /// so its Dispose does nothing and Asset must not be used.
        /// </summary>
        public async UniTask<IDisposableAsset<T>> LoadAssetAsync<T>(string address, CancellationToken cancellationToken = default)
        {
            var asset = await Addressables.LoadAssetAsync<T>(address);

            if (cancellationToken.IsCancellationRequested)
            {
                Addressables.Release(asset);
                return new DisposableAsset<T>(asset, true);
            }

            return new DisposableAsset<T>(asset, false);
        }

        public async UniTask<IDisposableAsset<GameObject>> InstantiateAsync(string address,
            Transform parent = null,
            bool instantiateInWorldSpace = false,
            CancellationToken cancellationToken = default)
        {
            // The last argument turns on handle tracking, which lets the instance itself be passed
            // to Addressables.Release. The cancel check works as in LoadAssetAsync.
            var instance = await Addressables.InstantiateAsync(address, parent, instantiateInWorldSpace, true);
            if (cancellationToken.IsCancellationRequested)
            {
                Addressables.Release(instance);
                return new DisposableAsset<GameObject>(instance, true);
            }

            return new DisposableAsset<GameObject>(instance, false);
        }

        internal sealed class DisposableAsset<T> : IDisposableAsset<T>
        {
            /// <summary>
            /// Set once the asset is released, so repeated Dispose calls release it only once.
            /// </summary>
            bool m_isAlreadyReleased;

            public T Asset { get; }

            public DisposableAsset(T asset, bool isAlreadyReleased = false)
            {
                Asset = asset;
                m_isAlreadyReleased = isAlreadyReleased;
            }

            public void Dispose()
            {
                if (!m_isAlreadyReleased)
                {
                    Addressables.Release(Asset);
                    m_isAlreadyReleased = true;
                }
            }
        }
    }
}
