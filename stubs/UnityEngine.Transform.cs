// Stand-in for Unity's Transform: only the parent and child links of a GameObject.
namespace UnityEngine
{
    using System.Collections.Generic;

    /// <summary>
    /// SetParent only relinks and keeps no world position, as Unity's does.
    /// </summary>
    public class Transform
    {
        private readonly List<Transform> m_Children = new List<Transform>();

        public GameObject gameObject { get; }

        public Transform parent { get; private set; }

        public int childCount => m_Children.Count;

        internal Transform(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public void SetParent(Transform parent)
        {
            this.parent?.m_Children.Remove(this);
            this.parent = parent;
            parent?.m_Children.Add(this);
        }
    }
}
