using UnityEngine;
[System.Serializable]
public class oczyPol2 : MonoBehaviour
{

public EnemyNew skr;

    public oczyPol2 ()
    {
    }

    new public virtual void Start ()
    {
    }

    new public virtual void Update ()
    {
    }

    new public virtual void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.layer == 13)
        {
            this.skr.widze2 = true;
        }
    }

    new public virtual void OnTriggerExit (Collider other)
    {
        if (other.gameObject.layer == 13)
        {
            this.skr.widze2 = false;
        }
    }

    new public virtual void Main ()
    {
    }
}
