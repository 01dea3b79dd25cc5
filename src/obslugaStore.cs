using UnityEngine;
[System.Serializable]
public class obslugaStore : MonoBehaviour
{
    public float KasaMn;

    public obslugaStore ()
    {
    }

    new public virtual void Main ()
    {
    }
}
