/*
 * Keeps EnemyNew.widze2 in step with objects on layer 13 in this trigger: it sets the flag on
 * enter and clears it on exit.
 */
using UnityEngine;
[System.Serializable]
public class oczyPol2 : MonoBehaviour
{

public EnemyNew skr;

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
    }

    public virtual void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.layer == 13)
        {
            this.skr.widze2 = true;
        }
    }

    public virtual void OnTriggerExit (Collider other)
    {
        if (other.gameObject.layer == 13)
        {
            this.skr.widze2 = false;
        }
    }
}
