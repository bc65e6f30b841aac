/*
 * A preloader that takes chained tasks and can be disposed.
 */
namespace ObnoZo.Core.Asset
{
    using System;

    public interface IControllableAssetPreloader : IAssetPreloader, IDisposable
    {
        IControllableAssetPreloader AddPreloadTask(IAssetPreloadTask task);
    }
}
