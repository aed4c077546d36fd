// Stand-in for Unity's UnityEngine.Time: the stage advances it frame by frame.
namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The frame's length times timeScale.
        /// </summary>
        public static float deltaTime { get; internal set; }

        public static float time { get; internal set; }

        public static float timeScale { get; set; } = 1f;
    }
}
