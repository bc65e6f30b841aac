// Stand-in for Unity's GameObject: a name and a transform; isDestroyed (not Unity's) shows that
// Addressables.Release destroyed an instance.
namespace UnityEngine
{
    public class GameObject
    {
        public string name { get; set; }

        public Transform transform { get; }

        public bool isDestroyed { get; internal set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform(this);
        }
    }
}
