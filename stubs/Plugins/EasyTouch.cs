// Stand-in of the EasyTouch package (not the package itself): a component that reads Input.touches each frame
// and sends On_TouchStart, On_TouchDown, On_DragStart, On_Drag, On_Swipe and On_TouchUp with a Gesture.
using System.Collections.Generic;
using UnityEngine;

public class Gesture
{
	public EasyTouch.SwipeType swipe;
	/// <summary>The object whose collider lies under the finger, or null.</summary>
	public GameObject pickObject;
	/// <summary>Where the finger is, in pixels.</summary>
	public Vector2 position;
	/// <summary>The point under the finger at depth z in front of the main camera.</summary>
	public Vector3 GetTouchToWordlPoint(float z)
	{
		Camera c = Camera.main;
		Vector3 s = new Vector3(position.x, position.y, z);
		return c != null ? c.ScreenToWorldPoint(s) : s;
	}
}

/// <summary>
/// A finger is stationary until it has moved farther than the stationary tolerance (pixels) from where it
/// touched; then it drags. A drag that ends farther than the swipe tolerance (pixels) from its start is a swipe,
/// along its larger axis. Messages go to each receiver, and to the picked object when it is not one of them.
/// </summary>
public class EasyTouch : MonoBehaviour
{
	public enum SwipeType { None, Left, Right, Up, Down }

	static float swipeTolerance = 1, stationaryTolerance = 25;
	/// <summary>The objects that get every message; the host fills it.</summary>
	public GameObject[] receivers;
	readonly Dictionary<int, Vector2> starts = new Dictionary<int, Vector2>();
	readonly HashSet<int> dragging = new HashSet<int>();

	public static void SetSwipeTolerance(float pixels) { swipeTolerance = pixels; }
	public static void SetStationnaryTolerance(float pixels) { stationaryTolerance = pixels; }

	void Update()
	{
		HashSet<int> seen = new HashSet<int>();
		foreach (Touch t in Input.touches)
		{
			int id = t.fingerId;
			seen.Add(id);
			if (t.phase == TouchPhase.Began || !starts.ContainsKey(id))
			{
				starts[id] = t.position;
				dragging.Remove(id);
				TouchSend("On_TouchStart", t.position, SwipeType.None);
			}
			bool up = t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled;
			Vector2 moved = t.position - starts[id];
			if (!up) TouchSend("On_TouchDown", t.position, SwipeType.None);
			if (!dragging.Contains(id) && moved.magnitude > stationaryTolerance)
			{
				dragging.Add(id);
				TouchSend("On_DragStart", t.position, SwipeType.None);
			}
			else if (dragging.Contains(id) && t.phase == TouchPhase.Moved) TouchSend("On_Drag", t.position, SwipeType.None);
			if (!up) continue;
			if (dragging.Contains(id) && moved.magnitude > swipeTolerance)
			{
				SwipeType s = Mathf.Abs(moved.x) >= Mathf.Abs(moved.y) ? (moved.x > 0 ? SwipeType.Right : SwipeType.Left) : (moved.y > 0 ? SwipeType.Up : SwipeType.Down);
				TouchSend("On_Swipe", t.position, s);
			}
			TouchSend("On_TouchUp", t.position, SwipeType.None);
			starts.Remove(id);
			dragging.Remove(id);
		}
		foreach (int id in new List<int>(starts.Keys)) if (!seen.Contains(id)) { starts.Remove(id); dragging.Remove(id); }
	}

	void TouchSend(string message, Vector2 position, SwipeType swipe)
	{
		Gesture g = new Gesture { position = position, swipe = swipe };
		Camera c = Camera.main;
		RaycastHit hit;
		if (c != null && Physics.Raycast(c.ScreenPointToRay(position), out hit)) g.pickObject = hit.collider.gameObject;
		bool picked = false;
		foreach (GameObject r in receivers)
		{
			if (r == null) continue;
			if (r == g.pickObject) picked = true;
			r.SendMessage(message, g, SendMessageOptions.DontRequireReceiver);
		}
		if (g.pickObject != null && !picked) g.pickObject.SendMessage(message, g, SendMessageOptions.DontRequireReceiver);
	}
}
