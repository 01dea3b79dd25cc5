/// <summary>
/// Shows the average frame rate on a label. Frames are counted and, every updateInterval seconds of
/// real time, divided by the elapsed time; the label reads 0.00 until the first interval ends.
/// </summary>
public class fps : UnityEngine.MonoBehaviour
{
    public float updateInterval = 0.5f;
    private double lastInterval;
    private int frames = 0;
    private float ym;
    public UILabel lebtekst;

    public virtual void Start()
    {
      lastInterval = UnityEngine.Time.realtimeSinceStartup;
      frames = 0;
    }

    public virtual void Update()
    {
      frames++;
      float timeNow = UnityEngine.Time.realtimeSinceStartup;
      if (!(timeNow <= lastInterval + updateInterval)) {
        // For example, 30 frames over 0.5 s gives 60.00.
        ym = (float) (frames / (timeNow - lastInterval));
        frames = 0;
        lastInterval = timeNow;
      }

      lebtekst.text = ("FPS: " + ym.ToString("f2"));
    }
}
