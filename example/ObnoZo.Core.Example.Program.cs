/*
 * Runs the asset library end to end: it fills Addressables.Catalog with four addresses, loads one
 * string, and instantiates a copy of the enemy object under a stage object. It then preloads
 * through a composite of two preloaders and an empty one, printing each progress count. Finally it
 * disposes every handle and both preloaders and prints what Addressables.Held still holds.
 */
namespace ObnoZo.Core.Example
{
    using ObnoZo.Core.Asset;

    using Cysharp.Threading.Tasks;

    using UnityEngine;
    using UnityEngine.AddressableAssets;

    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Plays the engine's part: fills the stand-in catalog, then loads, instantiates and preloads
    /// through the library.
    /// </summary>
    public static class Program
    {
        public static async Task Main()
        {
            // The loads below find their assets by these keys, so every address used later must be
            // added here first.
            Addressables.Catalog["Text/Title"] = "ObnoZo";
            Addressables.Catalog["Text/Greeting"] = "Hello";
            Addressables.Catalog["Numbers/Lives"] = 3;
            Addressables.Catalog["Prefabs/Enemy"] = new GameObject("Enemy");

            var assetLoader = AssetLoaderFactory.CreateAssetLoader();

            var title = await assetLoader.LoadAssetAsync<string>("Text/Title");
            Console.WriteLine($"Loaded: {title.Asset}");

            var stage = new GameObject("Stage");
            var enemy = await assetLoader.InstantiateAsync("Prefabs/Enemy", stage.transform);
            Console.WriteLine($"Instantiated {enemy.Asset.name} under {enemy.Asset.transform.parent.gameObject.name}");

            var preloader1 = AssetLoaderFactory.CreateAssetPreloader()
                .AddPreloadTask(PreloadTaskFactory.Create<string>("Text/Title"))
                .AddPreloadTask(PreloadTaskFactory.Create<string>("Text/Greeting"))
                .AddPreloadTask(PreloadTaskFactory.Create<GameObject>("Prefabs/Enemy"));
            var preloader2 = AssetLoaderFactory.CreateAssetPreloader()
                .AddPreloadTask(PreloadTaskFactory.Create<int>("Numbers/Lives"))
                .AddPreloadTask(PreloadTaskFactory.Create<string>("Text/Greeting"));
            // CompositePreloader drops the empty preloader and adds up the counts, so the next
            // line prints 5 (3 + 2); Text/Greeting is counted once in each child.
            var preloader = AssetLoaderFactory.CompositePreloader(
                AssetLoaderFactory.CompositePreloader(preloader1, preloader2),
                AssetLoaderFactory.CreateEmptyPreloader());

            Console.WriteLine($"Preloading {preloader.PreloadAssetCount} assets");
            await preloader.PreloadAssetAsync(assetLoader, Progress.Create<int>(count => Console.WriteLine($"Progress: {count}")));
            Console.WriteLine($"Held: {Addressables.Held.Count}");

            title.Dispose();
            enemy.Dispose();
            preloader1.Dispose();
            preloader2.Dispose();
            // enemy.Asset is still read after Dispose, because the handle keeps its object, which
            // is now marked destroyed.
            Console.WriteLine($"Held after dispose: {Addressables.Held.Count}; {enemy.Asset.name} destroyed: {enemy.Asset.isDestroyed}");
        }
    }
}
