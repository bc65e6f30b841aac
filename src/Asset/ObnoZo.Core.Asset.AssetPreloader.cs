/*
 * Queues preload tasks and runs them one at a time, keeping every returned handle until Dispose
 * releases them together.
 */
namespace ObnoZo.Core.Asset
{
    using ObnoZo.Asset;

    using UniRx;

    using Cysharp.Threading.Tasks;

    using System;

    using System.Collections.Generic;

    internal sealed class AssetPreloader : IControllableAssetPreloader
    {
        private List<IAssetPreloadTask> m_Tasks = new List<IAssetPreloadTask>();
        private CompositeDisposable m_Disposables = new CompositeDisposable();

        public int PreloadAssetCount => m_Tasks.Count;
        public static IAssetPreloader Empty { get; } = new AssetPreloader();

        public void Dispose()
        {
            m_Disposables.Dispose();
        }

        public async UniTask PreloadAssetAsync(IAssetLoader assetLoader, IProgress<int> progress)
        {
            // Progress reports 0 first, then the finished count, so three tasks report 0, 1, 2, 3.
            // progress must not be null.
            progress.Report(0);

            for (int i = 0; i < m_Tasks.Count; i++)
            {
                var disposable = await m_Tasks[i].LoadAsync(assetLoader);
                m_Disposables.Add(disposable);

                progress.Report(i + 1);
            }

            // After clearing, PreloadAssetCount is 0. If a task throws, the list is kept and
            // earlier handles stay held.
            m_Tasks.Clear();
        }

        public IControllableAssetPreloader AddPreloadTask(IAssetPreloadTask task)
        {
            m_Tasks.Add(task);
            return this;
        }
    }
}
