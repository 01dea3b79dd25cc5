using UnityEngine;
[System.Serializable]
public class nogiKont : MonoBehaviour
{

public You yosS;
public Transform trans;

    public virtual void Start ()
    {
        trans = gameObject.transform;
    }

    public virtual void Update ()
    {
        Move();
    }

    public virtual void Move ()
    {
        if (yosS.mOnRight)
        {
            int nic2 = 0;
        	Vector3 lokRoz2 = trans.localEulerAngles;
        	float nic3222;
        	lokRoz2.y = nic3222 = nic2;
        	Vector3 nowyPar31 = new Vector3();
        	(nowyPar31) = trans.localEulerAngles = lokRoz2;
        }
        else
        {
            int nic2 = 180;
        	Vector3 lokRoz2 = trans.localEulerAngles;
        	float nic3222;
        	lokRoz2.y = nic3222 = nic2;
        	Vector3 nowyPar31 = new Vector3();
        	(nowyPar31) = trans.localEulerAngles = lokRoz2;
        }
    }
}
