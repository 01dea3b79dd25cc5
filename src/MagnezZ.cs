/// <summary>
/// When an object on layer 13 enters the trigger, sends it the Mg message and then deactivates this
/// object.
/// </summary>
[System.Serializable]
public class MagnezZ : UnityEngine.MonoBehaviour {
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.layer == 13)
		{
			other.gameObject.SendMessage("Mg");
			gameObject.SetActive(false);
		};
	}
} //MagnezZ
