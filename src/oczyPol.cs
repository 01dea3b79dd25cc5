/*
 * A trigger that acts as the eyes of an EnemyNew. Touching an object on layer 13 sets the enemy's
 * widze flag. Any other contact turns the enemy around, unless widze is already set or the object
 * is on layer 14 or 10.
 */
using UnityEngine;
[System.Serializable]
public class oczyPol : MonoBehaviour
{

public EnemyNew skr;
public bool pocz;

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
            this.skr.widze = true;
        }
        else if ((other.gameObject.layer != 13&skr.widze == false)&(other.gameObject.layer != 14)&(other.gameObject.layer != 10))
        {
            print("widzePoli");
            // If the enemy was going prawo (and not lewo), it switches to lewo; in every other
            // case it switches to prawo.
            if (this.skr.prawo&this.skr.lewo == false)
            {
                this.skr.lewo = true;
                this.skr.prawo = false;
            }
            else
            {
                this.skr.lewo = false;
                this.skr.prawo = true;
            }
        }
    }
}
