/*
 * A fire that is put out by repeated hits. Each Dostalem call lowers life by 1. The first call
 * that finds life at zero or below runs the ending: it signals Organizer, drops a moneta at
 * wyrzutani, removes the collider, shrinks the particles, spawns smoke, and destroys the object 2
 * seconds later. Trigger contact with a Sciana tints that wall grey, and contact with a Sikawka or
 * Bomba destroys the fire at once.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class ogien : MonoBehaviour
{

public ParticleSystem Pogien;
public GameObject dym;
public float life;
public bool koniec;
public float scala;
public GameObject moneta;
public Transform wyrzutani;

    public ogien ()
    {
        // A starting life of 1 means the second Dostalem call puts the fire out: the first takes
        // life from 1 to 0, and the next finds 0.
        life = 1;
    }

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
    }

    public virtual void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.tag == "Sciana")
        {
            tk2dSprite nowySkrypt = (tk2dSprite)(other.gameObject.GetComponent(typeof(tk2dSprite)));
            nowySkrypt.color = new Color (0.5f,0.5f,0.5f, 1);
        }
        else if (other.gameObject.tag == "Sikawka")
        {
            Object.Destroy(gameObject);
        }
        else if (other.gameObject.tag == "Bomba")
        {
            Object.Destroy(gameObject);
        }
    }

    public virtual IEnumerator Dostalem ()
    {
        if (life <= 0 && koniec == false)
        {
            Organizer.gaszeniePlomieni = true;
            Object.Instantiate(moneta, wyrzutani.transform.position, wyrzutani.transform.rotation);
            Organizer.LudekPeka = true;
            Object.Destroy(GetComponent(typeof(CapsuleCollider)));
            // koniec stops any later call from repeating the drop and spawn during the 2-second
            // wait.
            koniec = true;
            Pogien.emissionRate = 0;
            Pogien.startLifetime = 0.5f;
            scala += 2 * Time.deltaTime;
            // scala is raised once here, so startSize is set a single time. For example, from
            // scala 0 with a 0.02 s frame, scala becomes 0.04 and the size becomes 0.2 − 0.199 ×
            // 0.04 ≈ 0.192.
            Pogien.startSize = Mathf.Lerp(0.2f, 0.001f, scala);
            Object.Instantiate(dym, gameObject.transform.position, gameObject.transform.rotation);
            yield return new WaitForSeconds(2);
            Object.Destroy(gameObject);
        }
        life -= 1;
    }
}
