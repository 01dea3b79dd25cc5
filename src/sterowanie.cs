using UnityEngine;

// The steering script that obslugaAnim holds; nothing of it is called.
public class sterowanie : MonoBehaviour {
}
