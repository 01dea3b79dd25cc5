using UnityEngine;
[System.Serializable]
public class palka : MonoBehaviour
{

public EnemyNew Skr;

    public palka ()
    {
    }

    new public virtual void Start ()
    {
    }

    new public virtual void Update ()
    {
    }

    public virtual void Udezenie ()
    {
        Skr.udezam = true;
    }

    new public virtual void Main ()
    {
    }
}
