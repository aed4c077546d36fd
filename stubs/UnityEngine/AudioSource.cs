// Stand-in for Unity's UnityEngine.AudioSource: keeps whether it plays; no sound is made.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play( )
        {
            isPlaying = true;
        }

        public void Pause( )
        {
            isPlaying = false;
        }
    }
}
