/*
 * Runs a particle system for ten seconds, then stops emission and destroys the object five seconds
 * later. Meanwhile its start size shrinks from 0.8 toward 0.2 over about ten seconds.
 */
public class SmokeEffect : UnityEngine.MonoBehaviour
{
    public UnityEngine.ParticleSystem myPartikle;
    public float scala = 0;

    public virtual System.Collections.IEnumerator Start()
    {
      // Update overwrites this start size from its first frame on.
      myPartikle.startSize = 0.5f;
      yield return new UnityEngine.WaitForSeconds(10f);
      myPartikle.emissionRate = 0;
      yield return new UnityEngine.WaitForSeconds(5f);
      UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Update()
    {
      scala += 0.1f * UnityEngine.Time.deltaTime;

      myPartikle.startSize = UnityEngine.Mathf.Lerp(0.8f, 0.2f, scala);
    }
}
