/*
 * Expands a sprite from zero to scale 5 while fading its alpha from 1 to 0, then destroys the
 * object about one second after its first Update.
 */
public class WaveEffect : UnityEngine.MonoBehaviour
{
    public tk2dSprite sprite;
    public float skala = 0, valueM = 0, valueM2 = 0;
    public bool Finished;

    public float speed = 1;

    public virtual void Start()
    {
      sprite.scale = UnityEngine.Vector3.zero;
    }

    public virtual void Update()
    {
      StartCoroutine(Fala());
    }

    public virtual System.Collections.IEnumerator Fala()
    {
      sprite.scale = new UnityEngine.Vector3(valueM, valueM, valueM);
      sprite.color = new UnityEngine.Color(1,1,1, valueM2);

      // Lerp clamps, so with speed 1 valueM reaches exactly 5 after one second and the growth
      // stops.
      if (!(valueM >= 5)) {
        skala += speed * UnityEngine.Time.deltaTime;
        valueM = UnityEngine.Mathf.Lerp(0, 5, skala);
        valueM2 = UnityEngine.Mathf.Lerp(1, 0, skala);
      }

      // Update starts a new Fala every frame, and each one applies a single growth step. Finished
      // lets only the first run wait and destroy the object.
      if (!Finished) {
        Finished = true;
        yield return new UnityEngine.WaitForSeconds(1);
        UnityEngine.Object.Destroy(gameObject);
      }
    }
}
