/*
 * Treats a group of coin objects as one set. Awake stores each object's moneta component in
 * monSkr. Update turns the inspector flags reset and wylacz into one-shot calls: Reset turns every
 * object on and sets its coin's reset flag, and Wylacz turns every object off.
 */
using UnityEngine;
[System.Serializable]
public class moneyPack : MonoBehaviour
{

public GameObject[] Obiekty;

public moneta[] monSkr;

public bool reset;
public bool wylacz;

    public virtual void Awake ()
    {
        if (Obiekty.Length>0)
        {
            // monSkr is filled index for index with Obiekty, so Reset can use the same i for both
            // arrays.
            monSkr = new moneta[Obiekty.Length];
            for(int i = 0; i<=Obiekty.Length-1; i++)
            {
                monSkr[i] = ((moneta)Obiekty[i].GetComponent(typeof(moneta)));
            }
        }
    }

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
        if (reset)
        {
            // The flag is cleared before the call, so each setting of it triggers exactly one
            // Reset instead of one per frame.
            reset = false;
            Reset();
        }
        if (wylacz)
        {
            wylacz = false;
            Wylacz();
        }
    }

    public virtual void Reset ()
    {
        if (Obiekty.Length > 0)
        {
            for (int i = 0; i <= Obiekty.Length-1; i++)
            {
                monSkr[i].reset = true;
                Obiekty[i].SetActive(true);
            }
        }
    }

    public virtual void Wylacz ()
    {
        if (Obiekty.Length > 0)
        {
            for (int i = 0; i <= Obiekty.Length-1; i++)
            {
                Obiekty[i].SetActive(false);
            }
        }
    }
}
