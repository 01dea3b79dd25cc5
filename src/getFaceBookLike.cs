/// <summary>
/// On click, opens a page in an Android web view, waits 1.5 s, saves a bool flag, hides matka and
/// adds the 200-coin reward to OrgS.TotalCoins.
/// </summary>
public class getFaceBookLike : UnityEngine.MonoBehaviour
{
    public Org OrgS;
    public UnityEngine.GameObject matka;
    float nagroda = 200;
    public virtual void Start() {}

    public virtual System.Collections.IEnumerator OnClick()
    {
      EtceteraAndroid.showWebView("http://www.facebook.com/examplestudio");
      yield return new UnityEngine.WaitForSeconds(1.5f);
      Save.SaveBool("KliknietyFacebook", true);
      matka.SetActive(false);
      OrgS.TotalCoins += nagroda;
    }
}
