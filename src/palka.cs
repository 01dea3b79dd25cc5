/*
 * Udezenie sets the udezam flag on the EnemyNew held in Skr.
 */
using UnityEngine;
[System.Serializable]
public class palka : MonoBehaviour
{

public EnemyNew Skr;

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
    }

    public virtual void Udezenie ()
    {
        Skr.udezam = true;
    }
}
