// Stand-in for Unity's SceneManagement namespace, which the library imports and does not use.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
    }
}
