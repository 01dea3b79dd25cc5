/// <summary>
/// Turns the Pusty transform a little each frame toward the offset from Org.PozYou to this object.
/// It copies Pusty's z angle onto LaserTlow only while that angle is between 0 and 130 degrees.
/// Movement runs only while a renderer on this object is visible to a camera.
/// </summary>
[System.Serializable]
public class LaserStr : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform LaserTlow;
	public bool widzialny;
	public UnityEngine.Transform trans;
	public UnityEngine.Transform Pusty;
	public virtual void Awake()
	{
		trans = transform;
	}
	public virtual void Update()
	{
		if (widzialny)
			Move();
	}
	public virtual void Move()
	{
		// The offset is flattened to z 0 before subtracting, so only the x and y difference steers
		// the turn.
		UnityEngine.Vector3 target = new UnityEngine.Vector3(trans.position.x, trans.position.y, 0) - Org.PozYou;
		target.z = 360;
		UnityEngine.Quaternion rotation = UnityEngine.Quaternion.LookRotation(target, new UnityEngine.Vector3(0, 0, 1));
		// A blend factor of deltaTime covers about 1.7 percent of the remaining angle per frame at
		// 60 frames per second, so the turn eases in.
		Pusty.localRotation = UnityEngine.Quaternion.Slerp(Pusty.localRotation, rotation, UnityEngine.Time.deltaTime * 1);
		// localEulerAngles.z reads in 0 to 360, so LaserTlow is updated only for 0 < z < 130.
		if (!(Pusty.localEulerAngles.z <= 0))
		if (!(Pusty.localEulerAngles.z >= 130))
		{
			float angle = Pusty.localEulerAngles.z;
			UnityEngine.Vector3 angleVector = LaserTlow.localEulerAngles;
			angleVector.z = angle;
			LaserTlow.localEulerAngles = angleVector;
		};
	}
	public virtual void OnBecameInvisible()
	{
		widzialny = false;
	}
	public virtual void OnBecameVisible()
	{
		widzialny = true;
	}
} //LaserStr
