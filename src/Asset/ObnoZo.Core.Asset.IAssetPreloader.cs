/*
 * Contract for a preloader: asset count plus a load method reporting progress.
 */
namespace ObnoZo.Core.Asset
{
    using ObnoZo.Asset;

    using Cysharp.Threading.Tasks;

    using System;

    public interface IAssetPreloader
    {
        int PreloadAssetCount { get; }

        UniTask PreloadAssetAsync(IAssetLoader assetLoader, IProgress<int> progress);
    }
}
