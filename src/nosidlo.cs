/*
 * Lets the player pick up, carry and throw an object. Obsluga watches PlayerMoj.nosze each frame
 * and uses mamto to react only to changes. When nosze turns true it calls Chwytam once, and when
 * nosze turns false it calls Puszczam once. Chwytam stores the object's mass and replaces its
 * physics by parenting. Puszczam restores a rigidbody with that mass and throws it toward cel.
 */
using UnityEngine;
[System.Serializable]
public class nosidlo : MonoBehaviour
{

public PlayerMoj SkrLudek;
public Transform trans;
public GameObject obiekt;
public bool mamto;
public float rigHolderMasa;
public Transform cel;

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
        Move();
        Obsluga();
    }

    public virtual void Obsluga ()
    {
        if (SkrLudek.nosze && mamto == false)
        {
            mamto = true;
            Chwytam();
        }
        if (SkrLudek.nosze == false && mamto)
        {
            mamto = false;
            Puszczam();
        }
    }

    public virtual void Chwytam ()
    {
        if (!(obiekt == null))
        {
            ((impactForce)obiekt.GetComponent(typeof(impactForce))).enabled = false;
            // The mass is saved because the rigidbody is destroyed while the object is carried,
            // and Puszczam gives it back to the new body.
            rigHolderMasa = obiekt.rigidbody.mass;
            Object.Destroy(obiekt.rigidbody);
            obiekt.transform.position = trans.position;
            // Parented to this object, the item follows the hands, and with its collider off it
            // neither collides nor triggers while held.
            obiekt.transform.parent = gameObject.transform;
            obiekt.collider.enabled = false;
        }
    }

    public virtual void Puszczam ()
    {
        if (!(obiekt == null))
        {
            obiekt.collider.enabled = true;
            obiekt.transform.parent = null;
            obiekt.AddComponent(typeof(Rigidbody));
            // The new body stays in its Z plane and may rotate only about Z.
            obiekt.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
            obiekt.rigidbody.mass = rigHolderMasa;
            ((impactForce)obiekt.GetComponent(typeof(impactForce))).enabled = true;
            Vector3 nowyWektor= (cel.position-trans.position);
            nowyWektor = nowyWektor.normalized;
            // The throw goes from trans toward cel; for example, with moc 2 the impulse is 15 × 2
            // = 30 along that unit vector.
            obiekt.rigidbody.AddForce(nowyWektor* 15 * SkrLudek.moc, ForceMode.Impulse);
        }
    }

    public virtual void Move ()
    {
    }

    // The hands see an object they can carry (not in the second after a throw); PlayerMoj grabs it
    // on releasing fire and sends WysylajInfoOobiekcie, and Obsluga then takes it in the hands.
    public virtual void OnTriggerEnter (Collider other)
    {
        if (!SkrLudek.nosze && !SkrLudek.poczekajka && other.GetComponent(typeof(impactForce)) != null)
        {
            obiekt = other.gameObject;
            SkrLudek.widzeObiekt = true;
        }
    }

    public virtual void OnTriggerExit (Collider other)
    {
        // Leaving the trigger is ignored while carrying, so widzeObiekt stays set for the held
        // object.
        if (other.gameObject == obiekt && !SkrLudek.nosze) SkrLudek.widzeObiekt = false;
    }

    public virtual void WysylajInfoOobiekcie ()
    {
        SkrLudek.nosze = true;
    }
}
