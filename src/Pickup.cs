public class Pickup : UnityEngine.MonoBehaviour
{
    public virtual void Start() {}
    public virtual void Update() {}

    public virtual void Dostalem()
    {
    }
}
