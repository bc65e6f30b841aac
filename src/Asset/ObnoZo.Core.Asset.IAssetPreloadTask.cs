/*
 * Contract for one preload step that returns a disposable handle.
 */
namespace ObnoZo.Core.Asset
{
    using ObnoZo.Asset;

    using Cysharp.Threading.Tasks;

    using System;

    public interface IAssetPreloadTask
    {
        UniTask<IDisposable> LoadAsync(IAssetLoader assetLoader);
    }
}
