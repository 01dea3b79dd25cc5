/// <summary>
/// Marks the PoliceOfficer matka as hit and hides this object, either when something on layer 10
/// enters the trigger or when Dostalem is called.
/// </summary>
public class glowPoli : UnityEngine.MonoBehaviour
{
    public PoliceOfficer matka;
    public virtual void Start() {}

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
      if (other.gameObject.layer == 10) {
        matka.dostalem = true;
        gameObject.SetActive(false);
      }
    }

    public virtual void Dostalem()
    {
      matka.dostalem = true;
      gameObject.SetActive(false);
    }
}
