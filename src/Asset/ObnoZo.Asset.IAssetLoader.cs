namespace ObnoZo.Asset
{
    using Cysharp.Threading.Tasks;

    using UnityEngine;

    using System.Threading;

    public interface IAssetLoader
    {
        /// <summary>
        /// Loads the asset at the address; disposing the result releases it.
        /// </summary>
        UniTask<IDisposableAsset<T>> LoadAssetAsync<T>(string address, CancellationToken cancellationToken = default);

        /// <summary>
        /// Instantiates the prefab at the address under the parent; disposing the result destroys
        /// the instance.
        /// </summary>
        UniTask<IDisposableAsset<GameObject>> InstantiateAsync(string address,
            Transform parent = null,
            bool instantiateInWorldSpace = false,
            CancellationToken cancellationToken = default);
    }
}
