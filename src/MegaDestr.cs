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
			UnityEngine.Vector3 myPos = worldCamera.WorldToViewportPoint(TargetS);
			myPos = guiCamera.ViewportToWorldPoint(myPos);
			float newY = myPos.y;
			UnityEngine.Vector3 tempPos = trans.position;
			float assignedY;
			UnityEngine.Vector3 tempPos2;
			tempPos.y = (assignedY = newY);
			UnityEngine.Vector3 assignedPos;
			trans.position = (assignedPos = tempPos);
			float newX = myPos.x;
			tempPos2 = trans.position;
			float assignedX;
			tempPos2.x = (assignedX = newX);
			UnityEngine.Vector3 assignedPos2;
			trans.position = (assignedPos2 = tempPos2);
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
		obliczaj = false;
		gameObject.SetActive(false);
	}
} //MegaDestr
