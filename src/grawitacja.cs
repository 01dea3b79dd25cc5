/// <summary>
/// Adds gravity times gravityMultiplier as an acceleration every physics step, on top of any gravity the
/// rigidbody already gets.
/// </summary>
public class grawitacja : UnityEngine.MonoBehaviour
{
    public float gravityMultiplier;

    public grawitacja() {
      gravityMultiplier = 1f;
    }

    public virtual void Start() {}

    public virtual void FixedUpdate()
    {
      rigidbody.AddForce(UnityEngine.Physics.gravity * gravityMultiplier, UnityEngine.ForceMode.Acceleration);
    }
}
