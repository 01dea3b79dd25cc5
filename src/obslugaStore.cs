/*
 * Holds a single public float, KasaMn, and has no behaviour.
 */
using UnityEngine;
[System.Serializable]
public class obslugaStore : MonoBehaviour
{
    public float KasaMn;
}
