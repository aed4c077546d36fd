// Stand-in for Unity's UnityEngine.SceneManagement.Scene: the scene asked for, by name or build index.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }

        public int buildIndex { get; internal set; }
    }
}
