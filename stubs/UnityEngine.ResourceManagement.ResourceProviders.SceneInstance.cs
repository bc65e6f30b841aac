// Stand-in for Unity's ResourceProviders namespace, which the library imports and does not use.
namespace UnityEngine.ResourceManagement.ResourceProviders
{
    public struct SceneInstance
    {
    }
}
