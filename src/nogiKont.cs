/*
 * Each frame, points this transform the way the You component faces: local Y angle 0 when mOnRight
 * is true, 180 when it is false.
 */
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
        	// Only the Y angle is replaced; X and Z keep their current local values.
        	Vector3 lokRoz2 = trans.localEulerAngles;
        	lokRoz2.y = 0;
        	trans.localEulerAngles = lokRoz2;
        }
        else
        {
        	Vector3 lokRoz2 = trans.localEulerAngles;
        	lokRoz2.y = 180;
        	trans.localEulerAngles = lokRoz2;
        }
    }
}
