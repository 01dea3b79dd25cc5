/*
 * Picks a random number from 0 to 4 whenever something on layer 8 or 17 enters the trigger, and
 * plays one of three clips from the You Skr for the values 1 to 3. blok keeps another clip
 * from starting until Pocz releases it one second later.
 */
public class halkSound : UnityEngine.MonoBehaviour
{
    public You Skr;
    public int idSound;
    public bool blok = false;
    public virtual void Start() {}
    public virtual void Update() {}
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
      if (other.gameObject.layer == 8 || other.gameObject.layer == 17) {
        // Integer Range excludes its upper bound, so idSound is 0 to 4. Values 0 and 4 play
        // nothing, which gives each clip a one-in-five chance per entry.
        idSound = UnityEngine.Random.Range(0, 5);
 
        if (idSound == 1 && blok == false) {
          blok = true;
          Skr.ASource3.audio.clip = Skr.halkAud1;
          Skr.ASource3.audio.pitch = 1;
          Skr.ASource3.audio.volume = 1;
          Skr.ASource3.audio.Play();
          StartCoroutine(Pocz());
        } else if (idSound == 2 && blok == false) {
          blok = true;
          // Clips 2 and 3 share AsSourceB, while clip 1 uses ASource3.
          Skr.AsSourceB.audio.clip = Skr.halkAud2;
          Skr.AsSourceB.audio.pitch = 1;
          Skr.AsSourceB.audio.volume = 1;
          Skr.AsSourceB.audio.Play();
          StartCoroutine(Pocz());
        } else if (idSound == 3 && blok == false) {
          blok = true;
          Skr.AsSourceB.audio.clip = Skr.halkAud3;
          Skr.AsSourceB.audio.pitch = 1;
          Skr.AsSourceB.audio.volume = 1;
          Skr.AsSourceB.audio.Play();
          StartCoroutine(Pocz());
        }
      }
    }

    /// <summary>
    /// Each clip that plays starts this coroutine, and blok is released one second later.
    /// </summary>
    public virtual System.Collections.IEnumerator Pocz()
    {
      yield return new UnityEngine.WaitForSeconds(1);
      blok = false;
    }
}
