using UnityEngine;

// The Facebook share handler that btnShareFacebook holds; nothing of it is called.
public class szereFb : MonoBehaviour {
}
