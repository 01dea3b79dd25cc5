/*
 * A projectile pushed once at Start by an impulse of speed along its local X. On a collision it
 * sends Dostalem to Enemy-tagged objects, replaces Szyba objects with a PSzyba, or spawns a bomba
 * at a Sciana object. It destroys itself in these three cases only.
 */
using UnityEngine;
[System.Serializable]
public class pocisk2 : MonoBehaviour
{

public float speed;
public GameObject bomba;
public GameObject PSzyba;

    public pocisk2 ()
    {
        speed = 1;
    }

    public virtual void Start ()
    {
        rigidbody.AddRelativeForce(new Vector3 (speed,0,0), ForceMode.Impulse);
    }

    public virtual void Update ()
    {
    }

    public virtual void OnCollisionEnter (Collision other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            other.gameObject.SendMessage("Dostalem");
            Object.Destroy(gameObject);
        }
        else if (other.gameObject.tag == "Szyba")
        {
            Object.Destroy(other.gameObject);
            // Object.Destroy takes effect at the end of the frame, so the glass's transform can
            // still be read here.
            Object.Instantiate(PSzyba, other.gameObject.transform.position, other.gameObject.transform.rotation);
            Object.Destroy(gameObject);
        }
        else if (other.gameObject.tag == "Sciana")
        {
            Object.Instantiate(bomba, other.gameObject.transform.position, other.gameObject.transform.rotation);
            Object.Destroy(gameObject);
        }
    }
}
