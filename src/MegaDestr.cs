/// <summary>
/// Shows an alarm marker that follows a world position on the GUI layer. D plays the alarm clip and
/// the animation and stores the target. It turns on tracking for 1.5 s and then deactivates the
/// object. D is a coroutine, so its body runs only when started with StartCoroutine.
/// </summary>
[System.Serializable]
public class MegaDestr : UnityEngine.MonoBehaviour {
	public UnityEngine.Vector3 TargetS;
	public UnityEngine.Camera worldCamera;
	public UnityEngine.Camera guiCamera;
	public UnityEngine.Transform trans;
	public bool obliczaj;
	public UnityEngine.GameObject sourceA;
	public UnityEngine.AudioClip AlarmSource;
	public UILabel numerL;
	public UnityEngine.GameObject partikle;
	public virtual void Awake()
	{
		trans = transform;
	}
	public virtual void Update()
	{
	}
	public virtual void LateUpdate()
	{
		if (obliczaj)
		{
			// Maps the world target through viewport space into GUI camera world space, so the
			// marker sits over the target on screen.
			UnityEngine.Vector3 myPos = worldCamera.WorldToViewportPoint(TargetS);
			myPos = guiCamera.ViewportToWorldPoint(myPos);
			// Only x and y are copied, so the marker keeps its own z depth.
			UnityEngine.Vector3 tempPos = trans.position;
			tempPos.y = myPos.y;
			trans.position = tempPos;
			UnityEngine.Vector3 tempPos2 = trans.position;
			tempPos2.x = myPos.x;
			trans.position = tempPos2;
		};
	}
	public virtual System.Collections.IEnumerator D(UnityEngine.Vector3 tt)
	{
		sourceA.audio.clip = AlarmSource;
		sourceA.audio.pitch = 1;
		sourceA.audio.Play();
		TargetS = tt;
		obliczaj = true;
		animation.Play();
		yield return new UnityEngine.WaitForSeconds(1.5f);
		// Tracking stops before the object is deactivated, so the last tracked position remains.
		obliczaj = false;
		gameObject.SetActive(false);
	}
} //MegaDestr
