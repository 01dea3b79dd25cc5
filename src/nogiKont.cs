using UnityEngine;
[System.Serializable]
public class nogiKont : MonoBehaviour
{

public You yosS;
public Transform trans;

    public nogiKont ()
    {
    }

    new public virtual void Start ()
    {
        trans = gameObject.transform;
    }

    new public virtual void Update ()
    {
        Move();
    }

    public virtual void Move ()
    {
        bool id = true;
        if (yosS.mOnRight == id)
        {
            int nic2 = 0;
        	Quaternion lokRoz2 = (Quaternion)trans.localRotation;
        	float nic3222;
        	lokRoz2.y = (float)(nic3222 = (float)nic2);
        	Quaternion nowyPar31 = new Quaternion();
        	(nowyPar31) = (Quaternion)(trans.localRotation = lokRoz2);
        }
        else
        {
            int nic2 = 180;
        	Quaternion lokRoz2 = (Quaternion)trans.localRotation;
        	float nic3222;
        	lokRoz2.y = (float)(nic3222 = (float)nic2);
        	Quaternion nowyPar31 = new Quaternion();
        	(nowyPar31) = (Quaternion)(trans.localRotation = lokRoz2);
        }
    }

    new public virtual void Main ()
    {
    }
}
