/*
 * At start, moves this object to the bottom-left (type 1) or bottom-right (type 2) screen corner,
 * 8 units in front of the main camera.
 */
using UnityEngine;

[System.Serializable]
public class bord : MonoBehaviour
{
    public int type;
    private Camera cam;

    public virtual void Start()
    {
        cam = GameObject.FindGameObjectWithTag("MainCamera").camera;
        if (type == 1)
        {
            transform.position = cam.ScreenToWorldPoint(new Vector3(0, 0, 8));
        }
        else if (type == 2)
        {
            transform.position = cam.ScreenToWorldPoint(new Vector3(Screen.width, 0, 8));
        }
    }
}
