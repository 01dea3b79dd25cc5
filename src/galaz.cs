/// <summary>
/// When an object tagged Player collides with it, punches this object's position by -0.1 on y over
/// one second with iTween. pochylam blocks new punches until that second has passed.
/// </summary>
public class galaz : UnityEngine.MonoBehaviour
{
    public bool pochylam;
    public virtual void Start() {}
    public virtual void Update() {}

    public virtual System.Collections.IEnumerator OnCollisionEnter(UnityEngine.Collision other)
    {
      if (other.gameObject.tag == "Player" && pochylam == false) {
        pochylam = true;
        Boo.Lang.Hash hash = new Boo.Lang.Hash();
        hash.Add("y", -0.1f);
        hash.Add("time", 1);
        iTween.PunchPosition(gameObject, hash);
        yield return new UnityEngine.WaitForSeconds(1);
        pochylam = false;
      }
    }
}
