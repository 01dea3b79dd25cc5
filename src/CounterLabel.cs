/// <summary>
/// Writes the float jj into the text mesh fff every frame and commits it, so the shown number stays
/// current.
/// </summary>
public class CounterLabel : UnityEngine.MonoBehaviour
{
    public tk2dTextMesh fff;
    public float jj = 0;
    public virtual void Start() {}
    public virtual void Update()
    {
      fff.text = jj.ToString();
      fff.Commit();
    }
}
