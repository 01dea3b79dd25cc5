/// <summary>
/// Marks BabciaN matka as hit and hides this sensor when something on layer 10 or 20 enters the
/// trigger; only a layer 10 collider is also sent ZBabC.
/// </summary>
public class glowaBabCzujka : UnityEngine.MonoBehaviour
{
    public BabciaN matka;
    public virtual void Start() {}
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
      if (other.gameObject.layer == 10) {
        matka.dostalem = true;
        gameObject.SetActive(false);
        other.gameObject.SendMessage("ZBabC");
      } else if (other.gameObject.layer == 20) {
        matka.dostalem = true;
        gameObject.SetActive(false);
      }
    }
}
