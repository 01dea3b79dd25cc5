/*
 * Casts a ray of length dlugosc (3) along local +X or −X, picking the side from
 * robotEnemy.ideWprawo. It writes whether the ray hits anything in maska to enemySkrypt.widzeCel
 * and klijduje. Each cast schedules the next one through poczkeajka 0.1 s later, so from Start on
 * it checks about ten times a second.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class patrzalka : MonoBehaviour
{

public robotEnemy enemySkrypt;
public LayerMask maska;
float dlugosc;
public float kierunek;
public bool klijduje;

    public patrzalka ()
    {
        dlugosc = 3;
    }

    public virtual void Start ()
    {
        puszczanieReja();
    }

    public virtual void puszczanieReja ()
    {
        if (enemySkrypt.ideWprawo)
        {
            kierunek = dlugosc;
        }
        else
        {
            kierunek = dlugosc * -1;
        }
        // kierunek only decides the side; the hit test length is the Raycast distance dlugosc, and
        // the drawn debug ray has the same length.
        Vector3 fwd = transform.TransformDirection(new Vector3(kierunek, 0, 0));
        Debug.DrawRay(transform.position, fwd, Color.green, 1);
        if (Physics.Raycast(transform.position, fwd, dlugosc, maska.value) == true)
        {
            enemySkrypt.widzeCel = true;
            klijduje = true;
        }
        else
        {
            klijduje = false;
            enemySkrypt.widzeCel = false;
        }
        StartCoroutine_Auto(poczkeajka());
    }

    public virtual IEnumerator poczkeajka ()
    {
        yield return new WaitForSeconds(0.1f);
        poczkeajka2();
    }

    public virtual void poczkeajka2 ()
    {
        puszczanieReja();
    }

    public virtual void Update ()
    {
    }
}
