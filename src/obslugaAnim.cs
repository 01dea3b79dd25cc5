/*
 * Runs a scripted chain of destruction events. Each public method starts one step: it plays
 * animations, applies explosion forces to props, switches on effect objects and sends shake
 * messages to kontSh. Several steps are coroutines that wait between actions. The SmoothFollow
 * camera is moved between the cel targets and finally returned to Player. UfoBoom ends the chain
 * by setting Organizer.fireRobot. While dawaj is set, FixedUpdate keeps the camera container over
 * the hydrant.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class obslugaAnim : MonoBehaviour
{

public GameObject soda;
public GameObject szafa;
public GameObject car;
public GameObject hydrant;
public GameObject ufo;
public GameObject cel0;
public GameObject cel1;
public GameObject cel2;
public Transform cel3;
public GameObject camKont;
public SmoothFollow smothKam;
public GameObject kontSh;
public bool dawaj;
public GameObject boom1;
public GameObject boom2;
public GameObject boom3;
public GameObject boom4;
public GameObject fontanna2;
public GameObject kubel;
public GameObject tv;
public GameObject butlaGas;
public GameObject boom5;
public Transform CelLudek1;
public Transform Player;
public GameObject ufoRozp;
public GameObject kamienie;
public GameObject boom7;
public GameObject drzwi1;
public GameObject drzwi2;
public GameObject kurz1;
public GameObject kurz2;
public GameObject roboWychodzace1;
public GameObject roboWychodzace2;
public sterowanie Stero;

    public virtual void Start ()
    {
        // Player is found by name at Start, replacing any inspector value; ufohit moves it and
        // UfoBoom points the camera at it.
        Player= GameObject.Find("PlayerKont").transform;
    }

    public virtual void FixedUpdate ()
    {
        if (dawaj)
        {
            // Only X and Y are copied; the camera container keeps its own Z depth.
            Vector3 pozKam = camKont.transform.position;
            pozKam.x = hydrant.transform.position.x;
            camKont.transform.position = pozKam;
            pozKam = camKont.transform.position;
            pozKam.y = hydrant.transform.position.y;
            camKont.transform.position = pozKam;
        }
    }

    public virtual void Soda ()
    {
        soda.animation.Play();
    }

    public virtual IEnumerator BoomSzafa ()
    {
        szafa.animation.Play();
        kontSh.SendMessage("Shake1");
        kubel.rigidbody.isKinematic = false;
        // Each prop is made non-kinematic first, because forces have no effect on a kinematic
        // rigidbody. The tv gets the stronger push: 600 within a radius of 40, against 100 within
        // 20 for the kubel.
        kubel.rigidbody.AddExplosionForce(100, butlaGas.transform.position, 20, 6);
        tv.rigidbody.isKinematic = false;
        tv.rigidbody.AddExplosionForce(600, butlaGas.transform.position, 40, 5);
        // The camera follows cel0 with damp 1 for half a second, then cel1 with damp 2.
        smothKam.targetTrans = cel0.transform;
        smothKam.damp = 1;
        boom1.SetActive(true);
        butlaGas.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        smothKam.targetTrans = cel1.transform;
        smothKam.damp = 2;
    }

    public virtual void CarHit ()
    {
        boom2.SetActive(true);
        kontSh.SendMessage("Shake2");
        car.animation.Play();
    }

    public virtual void BoomCar ()
    {
        szafa.rigidbody.isKinematic = false;
        szafa.rigidbody.AddExplosionForce(100, butlaGas.transform.position, 20, 6);
        boom4.SetActive(true);
        kontSh.SendMessage("Shake1");
    }

    public virtual IEnumerator HydrantHit ()
    {
        hydrant.animation.Play();
        yield return new WaitForSeconds(1.2f);
        ((SmoothFollow)camKont.GetComponent(typeof(SmoothFollow))).enabled = false;
        camKont.animation.Play();
    }

    public virtual IEnumerator FontannaStart ()
    {
        boom3.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        fontanna2.SetActive(true);
    }

    public virtual IEnumerator ufohit ()
    {
        ufo.animation.Play();
        kontSh.SendMessage("Shake2");
        boom5.SetActive(true);
        // Parenting the hydrant to the ufo makes it move with the ufo's animation from here on.
        hydrant.transform.parent = ufo.transform;
        yield return new WaitForSeconds(0.6f);
        Player.position = CelLudek1.position;
        kubel.SetActive(false);
        szafa.SetActive(false);
        tv.SetActive(false);
        kamienie.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        // The camera animation started in HydrantHit is stopped, and the camera is placed at cel3
        // before following resumes. Following therefore starts from cel3 and not from wherever the
        // animation left it.
        camKont.animation.Stop();
        camKont.transform.position = cel3.position;
        ((SmoothFollow)camKont.GetComponent(typeof(SmoothFollow))).enabled = true;
        smothKam.targetTrans = cel3;
        smothKam.damp = 5;
        smothKam.dampHigh = 5;
        ufoRozp.SetActive(true);
        kurz1.SetActive(false);
        kurz2.SetActive(false);
        roboWychodzace1.SetActive(false);
    }

    public virtual IEnumerator UfoBoom ()
    {
        boom7.SetActive(true);
        kontSh.SendMessage("Shake3");
        yield return new WaitForSeconds(0.3f);
        // iTween turns the doors to local Z angles about one second apart, drzwi1 to -80 and
        // drzwi2 to 80, and each door's dust effect is switched on with it.
        iTween.RotateTo(drzwi1, new Boo.Lang.Hash { { "z", -80 }, { "islocal", true } });
        kurz1.SetActive(true);
        yield return new WaitForSeconds(1);
        roboWychodzace2.SetActive(true);
        roboWychodzace1.SetActive(true);
        iTween.RotateTo(drzwi2, new Boo.Lang.Hash { { "z", 80 }, { "islocal", true } });
        kurz2.SetActive(true);
        // From the start of UfoBoom to Organizer.fireRobot takes 0.3 + 1 + 12 + 2 = 15.3 seconds.
        yield return new WaitForSeconds(12);
        roboWychodzace2.SetActive(false);
        smothKam.targetTrans = Player;
        smothKam.damp = 4;
        smothKam.dampHigh = 2;
        yield return new WaitForSeconds(2);
        Organizer.fireRobot = true;
        smothKam.damp = 20;
        smothKam.dampHigh = 2;
    }
}
