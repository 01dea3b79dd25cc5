/*
 * Slides the karta panel in and out with iTween, with the tweens unaffected by Time.timeScale.
 * WysIn snaps the panel to local Y 800 and eases it down to 44.71602 over 0.5 s. WysOut eases it
 * back to 800 over 0.4 s and then deactivates this object. wysun records which way the panel last
 * moved.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class panExir : MonoBehaviour
{

public GameObject karta;
public bool wysun;
public bool test;
public bool test2;

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
    }

    public virtual void WysIn ()
    {
    	Vector3 lokPoz3 = karta.transform.localPosition;
    	lokPoz3.y = 800;
    	karta.transform.localPosition = lokPoz3;
        iTween.MoveTo(karta, new Boo.Lang.Hash { { "y", 44.71602f }, { "time", 0.5f }, { "islocal", true }, { "easetype", "easeOutQuad" }, { "ignoretimescale", true } });
        wysun = true;
    }

    public virtual IEnumerator WysOut ()
    {
        iTween.MoveTo(karta, new Boo.Lang.Hash { { "y", 800 }, { "time", 0.4f }, { "islocal", true }, { "easetype", "easeInOutQuad" }, { "ignoretimescale", true } });
        wysun = false;
        yield return new WaitForSeconds(0.4f);
        // Stopping any tween left on karta before switching off the object keeps it from running
        // on.
        iTween.Stop(karta);
        gameObject.SetActive(false);
    }
}
