/*
 * Dragging a touch converts it to a world point 5 units deep and stores it here and in
 * Organizer.pozKropki, and Update moves obiektCel to that point every frame.
 */
using UnityEngine;

[System.Serializable]
public class EasyTouchMoj : MonoBehaviour
{
    public Transform obiektCel;
    public Vector3 poz;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        obiektCel.position = poz;
    }

    public virtual void On_DragStart(Gesture gesture)
    {
        poz = gesture.GetTouchToWordlPoint(5);
        Organizer.pozKropki = poz;
    }

    public virtual void On_Drag(Gesture gesture)
    {
        poz = gesture.GetTouchToWordlPoint(5);
        Organizer.pozKropki = poz;
    }
}
