// Stand-in for Unity's audio (AudioSource, AudioClip): nothing is heard; Play prints "sound NAME".
namespace UnityEngine
{
  public class AudioClip : Object
  {
    public AudioClip() { }
    public AudioClip(string name) { this.name = name; }
    public float length { get { return 0; } } // blank clips are silent and take no time
  }

  public class AudioSource : Behaviour
  {
    public AudioClip clip;
    public float volume = 1;
    public bool loop;
    public bool isPlaying { get; private set; }

    public void Play() {
      isPlaying = true;
      System.Console.WriteLine("sound " + (clip != null ? clip.name : "(none)"));
    }
    public void Pause() { isPlaying = false; }
    public void UnPause() { isPlaying = true; }
    public void Stop() { isPlaying = false; }
  }
}
