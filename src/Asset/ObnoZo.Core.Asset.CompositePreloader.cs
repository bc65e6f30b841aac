/*
 * Runs two preloaders in turn and merges their progress into one count that spans both.
 */
namespace ObnoZo.Core.Asset
{
    using ObnoZo.Asset;

    using Cysharp.Threading.Tasks;

    internal sealed class CompositePreloader : IAssetPreloader
    {
        private IAssetPreloader m_Source1;
        private IAssetPreloader m_Source2;

        public int PreloadAssetCount => m_Source1.PreloadAssetCount + m_Source2.PreloadAssetCount;

        public CompositePreloader(IAssetPreloader source1, IAssetPreloader source2)
        {
            m_Source1 = source1;
            m_Source2 = source2;
        }

        public async UniTask PreloadAssetAsync(IAssetLoader assetLoader, System.IProgress<int> progress)
        {
            // Read before the first run, because AssetPreloader clears its tasks afterwards and
            // would then give 0. With counts 3 and 2, reports go 0 to 3, then 3 to 5.
            var baseCount = m_Source1.PreloadAssetCount;

            await m_Source1.PreloadAssetAsync(assetLoader, Cysharp.Threading.Tasks.Progress.Create<int>(count =>
            {
                progress.Report(count);
            }));
            await m_Source2.PreloadAssetAsync(assetLoader, Cysharp.Threading.Tasks.Progress.Create<int>(count =>
            {
                progress.Report(baseCount + count);
            }));
        }
    }
}
