using UnityEngine;
[System.Serializable]
public class obslugaStore : MonoBehaviour
{
    public obslugaStore ()
    {
    }

    new public virtual void Main ()
    {
    }
}
