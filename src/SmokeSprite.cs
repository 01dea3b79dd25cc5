/*
 * Plays a one-shot smoke puff when start is set. The puff appears at a tenth of its size with a
 * random spin, grows back toward full size, spins at speedRot degrees per second, fades out and
 * then deactivates its object.
 */
public class SmokeSprite : UnityEngine.MonoBehaviour
{
    UnityEngine.Transform trans;
    public bool start, blokada;
    float skala, wielkosc, myRot, spedo, alphaPrzej;
    tk2dSprite sprite;
    UnityEngine.Vector3 mojaSkala;
    public UnityEngine.Color myColor1, myColorCel;
    public float predkosc = 1, speedRot = 40, spedAlpha = 3;

    public virtual void Awake()
    {
      trans = gameObject.transform;
      sprite = (tk2dSprite) gameObject.GetComponent(typeof(tk2dSprite));

      mojaSkala = sprite.scale;
      myColor1 = sprite.color;
    }

    public virtual void Update()
    {
      Move();
    }

    public virtual void Move()
    {
      if (start) {

      #region Wlaczam
        // The first frame with start set primes the puff; blokada keeps that from repeating on
        // later frames.
        if (!blokada) {
          blokada = true;
          skala = 0;
          sprite.scale = mojaSkala / 10;
          sprite.color = myColor1;

          myRot += UnityEngine.Random.Range(0, 360);
          UnityEngine.Vector3 startRot = trans.localEulerAngles;
          startRot.z = myRot;
          trans.localEulerAngles = startRot;
        }
      #endregion

      // skala reaches 1 after 1/predkosc seconds, so predkosc 1 gives a one-second puff and 2
      // gives half a second.
      skala += predkosc * UnityEngine.Time.deltaTime;

      alphaPrzej = UnityEngine.Mathf.Lerp(myColor1.a, 0, skala);
      // The tint eases toward myColorCel, but the alpha is then replaced by a linear fade from the
      // original alpha to 0 over the same span.
      sprite.color = UnityEngine.Color.Lerp(sprite.color, myColorCel, predkosc * spedAlpha * UnityEngine.Time.deltaTime);
      UnityEngine.Color kolor = sprite.color;
      kolor.a = alphaPrzej;
      sprite.color = kolor;

      // The growth rate falls from predkosc toward nearly zero as skala rises, so the puff swells
      // quickly at first and then settles.
      spedo = UnityEngine.Mathf.Lerp(predkosc, 0.001f, skala);
      sprite.scale = UnityEngine.Vector3.Slerp(sprite.scale, mojaSkala, spedo * UnityEngine.Time.deltaTime);

      UnityEngine.Vector3 obrot = trans.localEulerAngles;
      obrot.z = obrot.z + (speedRot * UnityEngine.Time.deltaTime);
      trans.localEulerAngles = obrot;

      if (!(skala < 1)) {
        start = false;
        gameObject.SetActive(false);
      }
      }
    }
}
