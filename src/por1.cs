/*
 * Plays a shock effect. Porazenie1 sets dawaj, and the next Update starts the colour flashing,
 * plays Audio1 on ASource4 and sets skrYou.pauza. Then, while skala is not above 1, each frame
 * advances skala. The fill sprites (szielet, cialo) are scaled from skalaP1 to skalaP2, and the
 * outline kontur from skalaP1 to 1.5 × skalaP2. Once skala reaches 1, the object turns itself off,
 * plays Audio2, spawns partikle, and hands control back to You.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class por1 : MonoBehaviour
{

public Color Color1;
public Color Color2;	
public Color Color3;	
public tk2dSprite kontur;
public tk2dSprite szielet;
public tk2dSprite cialo;
public float skalaF;
public float skalaK;
public float skala;

public float speed;
public float skalaP1;
public float skalaP2;
public bool dawaj;
public float czest;
public GameObject Asource4;
public AudioClip Audio1;
public AudioClip Audio2;
public GameObject partikle;
public You skrYou;
public Rigidbody You;

    public por1 ()
    {
        speed = 1;
        skalaP1 = 1;
        czest = 0.1f;
    }

    public virtual void Start ()
    {
        Asource4=GameObject.Find("ASource4");
    }

    public virtual void Update ()
    {
        if (dawaj)
        {
            // dawaj is cleared before the growth check below, so growth starts in the same frame.
            dawaj = false;
            skala = 0;
            StartCoroutine_Auto(KolorZmiana());
            Asource4.audio.clip = Audio1;
            Asource4.audio.Play();
            skrYou.pauza = true;
        }
        if (dawaj == false&!(skala>1))
        {
            // With speed 1, skala goes from 0 to 1 in about one second whatever the frame rate.
            skala += speed * Time.deltaTime;
            skalaF = Mathf.Lerp(skalaP1,skalaP2,skala);
            // Mathf.Lerp clamps t to 0–1, so a final skala slightly over 1 still gives exactly
            // skalaP2. For example, with skalaP1 1 and skalaP2 2 at skala 0.5, the fill scale is
            // 1.5 and the outline scale is 2.
            skalaK = Mathf.Lerp(skalaP1,skalaP2*1.5f,skala);
            {
            	Vector3 lokSkal4 = szielet.scale;
            	lokSkal4.x = skalaF;
            	szielet.scale = lokSkal4;
            	lokSkal4.y = skalaF;
            	szielet.scale = lokSkal4;
            }
            {
            	Vector3 lokSkal4 = cialo.scale;
            	lokSkal4.x = skalaF;
            	cialo.scale = lokSkal4;
            	lokSkal4.y = skalaF;
            	cialo.scale = lokSkal4;
            }
            {
            	Vector3 lokSkal4 = kontur.scale;
            	lokSkal4.x = skalaK;
            	kontur.scale = lokSkal4;
            	lokSkal4.y = skalaK;
            	kontur.scale = lokSkal4;
            }
        }
        if (skala>=1)
        {
            gameObject.SetActive(false);
            Asource4.audio.clip = Audio2;
            Asource4.audio.Play();
            Object.Instantiate(partikle,transform.position,transform.rotation);
            skrYou.pauza = false;
            // Releasing the You rigidbody to physics here, with pauza cleared just before, lets
            // the player move again.
            You.isKinematic = false;
        }
    }

    /// <summary>
    /// Switches between two colour sets nine times, ending on the first set. The waits are czest
    /// seven times plus one wait of 0.05 s, so with czest 0.1 the flashing lasts 0.75 s.
    /// </summary>
    public virtual IEnumerator KolorZmiana ()
    {
        kontur.color = Color1;
        cialo.color = Color2;
        szielet.color = Color3;
        yield return new WaitForSeconds(czest);
        kontur.color = Color2;
        cialo.color = Color3;
        szielet.color = Color2;
        yield return new WaitForSeconds(czest);
        kontur.color = Color1;
        cialo.color = Color2;
        szielet.color = Color3;
        yield return new WaitForSeconds(0.05f);
        kontur.color = Color2;
        cialo.color = Color3;
        szielet.color = Color2;
        yield return new WaitForSeconds(czest);
        kontur.color = Color1;
        cialo.color = Color2;
        szielet.color = Color3;
        yield return new WaitForSeconds(czest);
        kontur.color = Color2;
        cialo.color = Color3;
        szielet.color = Color2;
        yield return new WaitForSeconds(czest);
        kontur.color = Color1;
        cialo.color = Color2;
        szielet.color = Color3;
        yield return new WaitForSeconds(czest);
        kontur.color = Color2;
        cialo.color = Color3;
        szielet.color = Color2;
        yield return new WaitForSeconds(czest);
        kontur.color = Color1;
        cialo.color = Color2;
        szielet.color = Color3;
    }

    public virtual void Porazenie1 ()
    {
        dawaj = true;
    }
}
