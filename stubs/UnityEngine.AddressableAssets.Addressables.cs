// Stand-in for Unity's Addressables: addresses lead to assets in an in-memory catalog that the
// example or a test fills, and every load or instance stays in Held until it is released.
namespace UnityEngine.AddressableAssets
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public static class Addressables
    {
        public static Dictionary<string, object> Catalog { get; } = new Dictionary<string, object>();

        /// <summary>
        /// One entry for each load or instance not yet released, so a leak or a second release shows.
        /// </summary>
        public static List<object> Held { get; } = new List<object>();

        public static Task<T> LoadAssetAsync<T>(string key)
        {
            var asset = (T)Catalog[key];
            Held.Add(asset);
            return Task.FromResult(asset);
        }

        public static Task<GameObject> InstantiateAsync(string key, Transform parent, bool instantiateInWorldSpace, bool trackHandle)
        {
            var prefab = (GameObject)Catalog[key];
            var instance = new GameObject(prefab.name + "(Clone)");
            instance.transform.SetParent(parent);
            Held.Add(instance);
            return Task.FromResult(instance);
        }

        /// <summary>
        /// Gives back one load of an asset, or destroys an instance.
        /// </summary>
        public static void Release<T>(T obj)
        {
            if (!Held.Remove(obj))
            {
                throw new InvalidOperationException("Released an object that is not held: " + obj);
            }

            if (obj is GameObject instance && !Catalog.ContainsValue(instance))
            {
                instance.transform.SetParent(null);
                instance.isDestroyed = true;
            }
        }
    }
}
