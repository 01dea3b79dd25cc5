/*
 * Enemy that crouches until it notices the player, then stands, walks toward Org.PozYou, and can
 * take, hold and throw a TV. Move runs every frame, but only while the object is on screen. Move
 * starts OneSecondTick, which decides whether to start Widze (stand and chase) based on the widze
 * flag. Check, Grab, Throw and Koniec are reached through HomerAnim's animation events, and
 * ReceiveTv is reached by message. Reset returns every flag, the head, the collider and the
 * constraints to the crouched start state.
 */
using UnityEngine;
using System.Collections;

public class Homer : MonoBehaviour
{
    public float speed = 0.3f;


    public GameObject KontGame;
    public bool IsVisible;
    public GameObject zlaGlowa;
    public GameObject DobraGlowa;
    public bool widze;
    public bool IsBusy;
    public Vector3 StartPosition;
    public float rotPocz;

    public Transform trans;
    public GameObject PuffPartikle;
    public GameObject Sensor;
    public GameObject TvShield;
    public GameObject TVKill;
    public Transform HoldRZut;
    public bool test;

    public bool IsThrowing;

    public GameObject KontAnim;

    public GameObject TvSensor;
    public bool bedeRzuc;
    public GameObject HeldTv;

    public BoxCollider myKolider;
    public bool IsWalking;

    public wLocieKill WlocieSkr;

    public Transform Kont;

    public int randLiczba;

    /// <summary>
    /// Caches the start pose for Reset and starts crouched: TV parts hidden, and X and Z position
    /// frozen so physics can only move it vertically.
    /// </summary>
    void Awake()
    {
        trans = transform;
        StartPosition = trans.localPosition;
        rotPocz = Kont.localEulerAngles.y;
        TvShield.SetActive(false);
        TvSensor.SetActive(false);
        myKolider = gameObject.GetComponent(typeof(BoxCollider)) as BoxCollider;
        rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
    }


    void Update()
    {

        if (IsVisible == true)
            Move();
         
        // Inspector toggle that fires Throw once; HeldTv must already be set, or Throw fails.
        if (test == true)
        {
            test = false;
            Throw();
        }

    }

    /// <summary>
    /// Visibility also switches KontGame, so the whole rig idles off screen.
    /// </summary>
    void OnBecameInvisible()
    {
        IsVisible = false;
        KontGame.SetActive(false);
    }

    void OnBecameVisible()
    {
        IsVisible = true;
        KontGame.SetActive(true);
    }

    void Reset()
    {
        IsBusy = false;
        widze = false;
        DobraGlowa.SetActive(true);
        zlaGlowa.SetActive(false);
        trans.localPosition = StartPosition;
        Kont.localEulerAngles = new Vector3(Kont.localEulerAngles.x, rotPocz, Kont.localEulerAngles.z);
        TvShield.SetActive(false);
        TvSensor.SetActive(false);
        KontAnim.animation.Play("OglTv");
        bedeRzuc = false;
        IsThrowing = false;
        Sensor.SetActive(true);
        // Restores the crouched collider height; Widze raises it to 0.5 when standing.
        myKolider.size = new Vector3(myKolider.size.x, 0.19f, myKolider.size.z);
        rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
        IsWalking = false;
        rigidbody.isKinematic = false;
    }

    /// <summary>
    /// The coroutine is started every frame, but the IsBusy guard inside OneSecondTick lets only
    /// one run at a time.
    /// </summary>
    void Move()
    {
        StartCoroutine(OneSecondTick());

        if (IsWalking == true)
            if (Org.PozYou.x > trans.position.x)
            {
                trans.Translate(speed * Time.deltaTime, 0, 0);

                // Facing changes only when this tick rolled randLiczba 1, and setting it to 2
                // allows at most one turn per tick.
                if (Kont.localEulerAngles.y != 0 && randLiczba == 1)
                {
                    Vector3 rotation = Kont.localEulerAngles;
                    rotation.y = 0;
                    Kont.localEulerAngles = rotation;
                    randLiczba = 2;
                }
            }
            else if (Org.PozYou.x < trans.position.x)
            {
                trans.Translate(-speed * Time.deltaTime, 0, 0);

                if (Kont.localEulerAngles.y != 180 && randLiczba == 1)
                {
                    Vector3 rotation = Kont.localEulerAngles;
                    rotation.y = 180;
                    Kont.localEulerAngles = rotation;
                    randLiczba = 2;
                }
            }

        // Stops chasing once Org reports the player dead.
        if (Org.Pzabity == true && IsWalking == true)
        {
            IsWalking = false;
            KontAnim.animation.CrossFade("Stoi");
        }

    }

    /// <summary>
    /// One cycle lasts about 1.2 s when Sensor is active (a 0.2 s sensor pulse plus 1 s) and about
    /// 1 s otherwise; clearing IsBusy afterwards lets the next frame start a new cycle.
    /// </summary>
    IEnumerator OneSecondTick()
    {
       
        if (!IsBusy)
        {
            IsBusy = true;
           
            // The integer Range excludes the upper bound, so this yields 1 or 2.
            randLiczba = UnityEngine.Random.Range(1, 3);

            if (widze == true && !IsThrowing)
            {
                IsThrowing = true;
                StartCoroutine(Widze());
            }

            // Switches the sensor off for 0.2 s and clears widze, so widze must be set again by
            // the sensor to count on the next tick.
            if (Sensor.activeSelf == true)
            {
                Sensor.SetActive(false);
                widze = false;
                yield return new WaitForSeconds(0.2f);
                Sensor.SetActive(true);
            }

            yield return new WaitForSeconds(1);

            IsBusy = false;
            IsThrowing = false;
          
        }
    }

    void Dostalem()
    {
        gameObject.SetActive(false);
        Instantiate(PuffPartikle, trans.position, trans.rotation);
    }


    IEnumerator Widze()
    {

        // Stands up only from the crouched, non-throwing state; otherwise it just waits out the 3
        // s.
        if (!bedeRzuc && !IsWalking)
        {
            KontAnim.animation.CrossFade("Wstaje");
            zlaGlowa.SetActive(true);
            DobraGlowa.SetActive(false);
            yield return new WaitForSeconds(0.2f);
            // Unfreezes X so the standing enemy can move sideways, while rotation and Z stay
            // locked.
            rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ;
            IsWalking = true;
            KontAnim.animation.CrossFade("Idzie");
            myKolider.size = new Vector3(myKolider.size.x, 0.5f, myKolider.size.z);
        }

        // After 3 s it switches to the standing animation unless a throw is under way; IsWalking
        // is left as it is.
        yield return new WaitForSeconds(3);

        if (!bedeRzuc)
        KontAnim.animation.CrossFade("Stoi");
   }

    void Check()
    {
        TvSensor.SetActive(true);

    }

    /// <summary>
    /// Stores the TV and switches to the throw animation; the animation's events then drive Grab
    /// and Throw in order.
    /// </summary>
    void ReceiveTv(GameObject tv)
    {
        KontAnim.animation.CrossFade("Rzuca");
        bedeRzuc = true;
        HeldTv = tv;
        IsWalking = false;
    }

    /// <summary>
    /// Kinematic plus trigger lets the TV ride HoldRZut without physics pushing it or colliding
    /// with the holder.
    /// </summary>
    void Grab()
    {
        HeldTv.rigidbody.isKinematic = true;
        HeldTv.collider.isTrigger = true;
        HeldTv.transform.parent = HoldRZut;
        HeldTv.transform.localPosition = Vector3.zero;
        print("Chwytam");
    }

    /// <summary>
    /// Releases the TV into physics and turns on its wLocieKill with wLocie true and Power false.
    /// </summary>
    void Throw()
    {
        TvShield.SetActive(false);
        HeldTv.rigidbody.isKinematic = false;
        HeldTv.collider.isTrigger = false;
        wLocieKill WLglas = HeldTv.GetComponent(typeof(wLocieKill)) as wLocieKill;
        HeldTv.transform.parent = null;
        WLglas.wLocie = true;
        WLglas.Power = false;
        WLglas.enabled = true;
    }

    /// <summary>
    /// Called at the end of the throw animation; after 0.5 s, if still in throw mode, it re-enables
    /// the TV sensor and resumes walking.
    /// </summary>
    IEnumerator Koniec()
    {
        KontAnim.animation.CrossFade("Stoi");
        yield return new WaitForSeconds(0.5f);
        if (bedeRzuc == true)
        {
            TvSensor.SetActive(true);
            KontAnim.animation.CrossFade("Idzie");
            IsWalking = true;
        }

    }

    void OnTriggerEnter(Collider other)
    {
        // A trigger on layer 10 or 20 while active knocks the enemy out.
        if ((other.gameObject.layer == 10 && gameObject.activeSelf == true) || (other.gameObject.layer == 20 && gameObject.activeSelf == true))
            Dostalem();
    }


}
