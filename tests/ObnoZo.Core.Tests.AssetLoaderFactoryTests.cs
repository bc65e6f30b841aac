/*
 * Tests the asset loader, the preloaders and their composition against the static
 * Addressables.Catalog and Addressables.Held collections. xUnit runs the constructor before each
 * test, and it resets both collections and adds two entries, so each test counts Held from zero.
 * The helpers build preloaders of repeated "a" tasks and collect every progress report in order.
 */
namespace ObnoZo.Core.Tests
{
    using ObnoZo.Core.Asset;

    using Cysharp.Threading.Tasks;

    using UnityEngine;
    using UnityEngine.AddressableAssets;

    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    using Xunit;

    public class AssetLoaderFactoryTests
    {
        /// <summary>
        /// A fresh prefab for each test instance, which the tests compare by reference against
        /// loaded and instantiated results.
        /// </summary>
        private readonly GameObject m_Prefab = new GameObject("Prefab");

        public AssetLoaderFactoryTests()
        {
            Addressables.Catalog.Clear();
            Addressables.Held.Clear();
            Addressables.Catalog["a"] = "A";
            Addressables.Catalog["prefab"] = m_Prefab;
        }

        /// <summary>
        /// Adds count copies of the same "a" task, so PreloadAssetCount equals count even though
        /// every task names the same address.
        /// </summary>
        private static IControllableAssetPreloader CreatePreloader(int count)
        {
            var preloader = AssetLoaderFactory.CreateAssetPreloader();
            for (int i = 0; i < count; i++)
            {
                preloader.AddPreloadTask(PreloadTaskFactory.Create<string>("a"));
            }
            return preloader;
        }

        /// <summary>
        /// Each preload uses a fresh loader, and reports records every value passed to the progress
        /// callback in call order.
        /// </summary>
        private static async Task<List<int>> PreloadAsync(IAssetPreloader preloader)
        {
            var reports = new List<int>();
            await preloader.PreloadAssetAsync(AssetLoaderFactory.CreateAssetLoader(), Progress.Create<int>(reports.Add));
            return reports;
        }

        [Fact]
        public async Task LoadAssetAsync_HoldsTheAssetUntilTheFirstDispose()
        {
            var asset = await AssetLoaderFactory.CreateAssetLoader().LoadAssetAsync<string>("a");
            Assert.Equal("A", asset.Asset);
            Assert.Equal(new object[] { "A" }, Addressables.Held);

            // Disposing the handle a second time must not throw, and Held must stay empty.
            asset.Dispose();
            asset.Dispose();
            Assert.Empty(Addressables.Held);
        }

        [Fact]
        public async Task InstantiateAsync_PutsTheInstanceUnderTheParentUntilDisposed()
        {
            var parent = new GameObject("Parent");
            var instance = await AssetLoaderFactory.CreateAssetLoader().InstantiateAsync("prefab", parent.transform);
            Assert.NotSame(m_Prefab, instance.Asset);
            Assert.Same(parent.transform, instance.Asset.transform.parent);

            instance.Dispose();
            // The handle still returns its instance after Dispose, which lets the test see that
            // the instance was destroyed and detached from the parent.
            Assert.True(instance.Asset.isDestroyed);
            Assert.Equal(0, parent.transform.childCount);
        }

        [Fact]
        public async Task CancelledLoads_AreReleasedAtOnceAndOnlyOnce()
        {
            var assetLoader = AssetLoaderFactory.CreateAssetLoader();
            // The token is already cancelled, yet both awaits return handles instead of throwing,
            // with nothing held and the instance already destroyed.
            var cancelled = new CancellationToken(true);

            var asset = await assetLoader.LoadAssetAsync<string>("a", cancelled);
            var instance = await assetLoader.InstantiateAsync("prefab", null, false, cancelled);
            Assert.Empty(Addressables.Held);
            Assert.True(instance.Asset.isDestroyed);

            // Disposing these handles must not throw even though their loads were already undone.
            asset.Dispose();
            instance.Dispose();
        }

        [Fact]
        public async Task AssetPreloader_ReportsEachLoadAndHoldsTheAssetsUntilDisposed()
        {
            var preloader = AssetLoaderFactory.CreateAssetPreloader();
            // AddPreloadTask returns the preloader itself, which is what lets the calls chain.
            Assert.Same(preloader, preloader
                .AddPreloadTask(PreloadTaskFactory.Create<string>("a"))
                .AddPreloadTask(PreloadTaskFactory.Create<GameObject>("prefab")));
            Assert.Equal(2, preloader.PreloadAssetCount);

            // The preloader reports 0 before any load, then the running count after each load,
            // giving 0, 1, 2 for two tasks. Held lists the assets in task order.
            Assert.Equal(new[] { 0, 1, 2 }, await PreloadAsync(preloader));
            Assert.Equal(new object[] { "A", m_Prefab }, Addressables.Held);

            preloader.Dispose();
            Assert.Empty(Addressables.Held);
        }

        [Fact]
        public async Task AssetPreloader_EmptiesItsQueueSoASecondPreloadLoadsNothing()
        {
            var preloader = CreatePreloader(2);
            await PreloadAsync(preloader);
            // Preloading removes the tasks it runs, so the count drops from 2 to 0.
            Assert.Equal(0, preloader.PreloadAssetCount);

            // The second run reports only its starting 0 and loads nothing. The first run's two
            // assets stay held because the preloader was not disposed.
            Assert.Equal(new[] { 0 }, await PreloadAsync(preloader));
            Assert.Equal(2, Addressables.Held.Count);
        }

        [Fact]
        public async Task CompositePreloader_ReportsOneRunningTotal()
        {
            var preloader = AssetLoaderFactory.CompositePreloader(CreatePreloader(3), CreatePreloader(2));
            Assert.Equal(5, preloader.PreloadAssetCount);

            // Each child reports from its own start, offset by what earlier children loaded. The
            // first child gives 0 to 3, then the second starts again at 3 and goes 3, 4, 5, which
            // is why 3 appears twice.
            Assert.Equal(new[] { 0, 1, 2, 3, 3, 4, 5 }, await PreloadAsync(preloader));
            Assert.Equal(5, Addressables.Held.Count);
        }

        [Fact]
        public void CompositePreloader_DropsEmpty()
        {
            var empty = AssetLoaderFactory.CreateEmptyPreloader();
            var preloader = CreatePreloader(1);

            // An empty side is dropped and the other preloader is returned as is, not wrapped. Two
            // empties return the first.
            Assert.Same(preloader, AssetLoaderFactory.CompositePreloader(empty, preloader));
            Assert.Same(preloader, AssetLoaderFactory.CompositePreloader(preloader, empty));
            Assert.Same(empty, AssetLoaderFactory.CompositePreloader(empty, empty));
        }
    }
}
