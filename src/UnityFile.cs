using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public partial class Organizer : MonoBehaviour
{
	public static Transform SpawnPosition;
	public static float KontrolX;
	public static bool Fire = false;
	public static bool Jump = false;
	public static Vector3 XYPlayer;
	public static Vector3 KamPozXY;
	public Transform Kam;
	public static Vector3 pozKropki;
	public static bool dotykany = false;
	public static Vector3 MiejsceBomby;
	public static bool JestBoom1 = false;
	public GameObject AudioSource1;
	public GameObject AudioSource2;
	public GameObject AudioSource3;
	public AudioClip SoundBoom1;
	public AudioClip SoundSzklo;
	public AudioClip SoundSzklo2;
	public AudioClip SoundPac;
	public AudioClip SoundfireRobot;
	public AudioClip SoundroboExplo;
	public AudioClip AudioGaszenie1;
	public AudioClip AudioGaszenie2;
	public AudioClip audioMoneta;
	public AudioClip audioLudekPeka;
	public GameObject kamKontroler;
	public GameObject Player;
	public static bool szklo = false;
	public static bool pac = false;
	public static float pacValue = 0;
	public static bool gaszeniePlomieni = false;
	public static bool fireRobot = false;
	float roboExploLiczenie;
	public static  bool roboExplo = false;
	public static  bool zebranyMoneta = false;
	public static  bool LudekPeka = false;
	public static  bool zabityLudek = false;
	
	public AudioListener myAudioList;
	
	public static bool LudekWPrawo = false;
	public static float idzie;
	public GameObject[] kosci;
			
			 public virtual void Awake () {
	
			Application.targetFrameRate = 100;
			SpawnPosition = GameObject.Find("spawnerStart").transform;
			kosci[0].SetActive(false);
			kosci[1].SetActive(false);
			kosci[2].SetActive(false);
			}
	
	
			 public virtual void Update () {
				KamPozXY = Kam.position;
				
				if (JestBoom1)
				{
				JestBoom1Akcja();
				JestBoom1 = false;
				}
				
				if (szklo)
				{
				szklo = false;
				SzkloPeka();
				}
				
				if (pac)
				{
				pac = false;
				pacSaund();
				}
				
				if (gaszeniePlomieni)
				{
				gaszeniePlomieni = false;
				GaszenieAudio();
				}
				
				if (fireRobot)
				{
				fireRobot = false;
				RobotFireSound();
				}
				
				if (roboExplo)
				{
				roboExplo = false;
				StartCoroutine(RoboExplo());
				}
				
				if (zebranyMoneta)
				{
				zebranyMoneta = false;
				ZostalaZebranaMoneta();
				}
							
				if (LudekPeka)
				{
				LudekPeka = false;
				LudekPekazRobota();
				}
				
				if (zabityLudek)
				{
				zabityLudek = false;
				StartCoroutine(LudekZostalZabity());
				}
			}	
	//===========================================================
	public virtual IEnumerator LudekZostalZabity()
	{
		myAudioList.enabled = true;
		kosci[0].SetActive(true);
		kosci[1].SetActive(true);
		kosci[2].SetActive(true);
		kosci[0].transform.position = XYPlayer;
		kosci[1].transform.position = XYPlayer;
		kosci[2].transform.position = XYPlayer;
		yield return new WaitForSeconds(1);
		myAudioList.enabled = false;
		
		
		
		GameObject PlayerNew = (GameObject)Instantiate(Player, SpawnPosition.position, SpawnPosition.rotation);
		PlayerNew.name = "PlayerKont";
		
		yield return new WaitForSeconds(4);
		kosci[0].SetActive(false);
		kosci[1].SetActive(false);
		kosci[2].SetActive(false);
		
	}
	
	
	public virtual void LudekPekazRobota()
	{
				AudioSource3.audio.clip = audioLudekPeka;
					AudioSource3.audio.pitch = UnityEngine.Random.Range(0.87f, 1.32f);
					AudioSource3.audio.volume = 1;
					AudioSource3.audio.Play();
	}
	public virtual void ZostalaZebranaMoneta()
	{
				roboExploLiczenie += 1;
		
				if (roboExploLiczenie == 1)
				{
					AudioSource3.audio.clip = audioMoneta;
					AudioSource3.audio.pitch = UnityEngine.Random.Range(0.87f, 1.32f);
					AudioSource3.audio.volume = 1;
					AudioSource3.audio.Play();
				}
				
				if (roboExploLiczenie > 1)
				{
					roboExploLiczenie = 0;
					AudioSource2.audio.clip = audioMoneta;
					AudioSource2.audio.pitch = UnityEngine.Random.Range(0.87f, 1.32f);
					AudioSource2.audio.volume = 1;
					AudioSource2.audio.Play();
				}
				
				
	}
	
	public virtual IEnumerator RoboExplo()
	{
		
				roboExploLiczenie += 1;
		
				if (roboExploLiczenie == 1)
				{
					AudioSource2.audio.clip = SoundroboExplo;
					AudioSource2.audio.pitch = UnityEngine.Random.Range(0.87f, 1.32f);
					AudioSource2.audio.Play();
				}
				
				if (roboExploLiczenie > 1)
				{
					roboExploLiczenie = 0;
					AudioSource1.audio.clip = SoundroboExplo;
					AudioSource1.audio.pitch = UnityEngine.Random.Range(0.87f, 1.32f);
					AudioSource1.audio.Play();
				}
				

				
				
				yield return new WaitForSeconds(1);
				roboExploLiczenie = 0;
	}
	
	public virtual void RobotFireSound()
			{
				
					AudioSource2.audio.clip = SoundfireRobot;
					AudioSource2.audio.pitch = UnityEngine.Random.Range(0.87f, 1.32f);
					AudioSource2.audio.Play();
			}
	
	
	public virtual void GaszenieAudio()
			{
				var loswanie = UnityEngine.Random.Range(1, 3);
				
					if (loswanie == 1)
					{
					AudioSource1.audio.clip = AudioGaszenie1;
					AudioSource1.audio.pitch = UnityEngine.Random.Range(0.91f, 1.22f);
					AudioSource1.audio.Play();
					}
					
					if (loswanie == 2)
					{
					AudioSource1.audio.clip = AudioGaszenie2;
					AudioSource1.audio.pitch = UnityEngine.Random.Range(0.87f, 1.32f);
					AudioSource1.audio.Play();
					}
			
			}
	
	public virtual void pacSaund()
			{
				AudioSource3.audio.clip = SoundPac;
					AudioSource3.audio.pitch = UnityEngine.Random.Range(0.87f, 1.32f);
					AudioSource3.audio.volume = pacValue/20;
					AudioSource3.audio.Play();
			}
	
	public virtual void SzkloPeka()
			{
				var loswanie = UnityEngine.Random.Range(1, 3);
				
					if (loswanie == 1)
					{
					AudioSource2.audio.clip = SoundSzklo;
					AudioSource2.audio.pitch = UnityEngine.Random.Range(0.87f, 1.32f);
					AudioSource2.audio.Play();
					}
					
					if (loswanie == 2)
					{
					AudioSource2.audio.clip = SoundSzklo2;
					AudioSource2.audio.pitch = UnityEngine.Random.Range(0.87f, 1.32f);
					AudioSource2.audio.Play();
					}
			
			}
	
	
	public virtual void JestBoom1Akcja()
			{
					AudioSource1.audio.clip = SoundBoom1;
					AudioSource1.audio.pitch = UnityEngine.Random.Range(0.97f, 1.12f);
					AudioSource1.audio.Play();
					kamKontroler.SendMessage("Shake2");
			
			}
	
}







[Serializable]
public class PanelZakupow : MonoBehaviour
{
	public GameObject karta;
	public bool wysun;
	public bool test;
	public bool test2;
	public int zakupNr;
	public GameObject ZakupSmall_1;
	public GameObject ZakupLarge_2;
	public GameObject ZakupMega_3;
	public GameObject ZakupRemove_4;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (test == true)
		{
			test = false;
			WysIn(1);
		}

		if (test2 == true)
		{
			test2 = false;
			StartCoroutine(WysOut());
		}
	}

	public virtual void WysIn(int id)
	{
		Vector3 local;
		local = karta.transform.localPosition;
		local.y = 800;
		karta.transform.localPosition = local;
		iTween.MoveTo(karta, new Hash() {{"y", 44.71602f}, {"time", 0.5f}, {"islocal", true}, {"easetype", "easeOutQuad"}, {"ignoretimescale", true}});
		wysun = true;
		if (id == 1)
		{
			ZakupSmall_1.SetActive(true);
			ZakupLarge_2.SetActive(false);
			ZakupMega_3.SetActive(false);
			ZakupRemove_4.SetActive(false);
			return;
		}

		if (id == 2)
		{
			ZakupSmall_1.SetActive(false);
			ZakupLarge_2.SetActive(true);
			ZakupMega_3.SetActive(false);
			ZakupRemove_4.SetActive(false);
			return;
		}

		if (id == 3)
		{
			ZakupSmall_1.SetActive(false);
			ZakupLarge_2.SetActive(false);
			ZakupMega_3.SetActive(true);
			ZakupRemove_4.SetActive(false);
			return;
		}

		if (id == 4)
		{
			ZakupSmall_1.SetActive(false);
			ZakupLarge_2.SetActive(false);
			ZakupMega_3.SetActive(false);
			ZakupRemove_4.SetActive(true);
		}
	}

	public virtual IEnumerator WysOut()
	{
		iTween.MoveTo(karta, new Hash() {{"y", 800}, {"time", 0.4f}, {"islocal", true}, {"easetype", "easeInOutQuad"}, {"ignoretimescale", true}});
		wysun = false;
		yield return new WaitForSeconds(0.4f);
		iTween.Stop(karta);
		gameObject.SetActive(false);
	}
}





[Serializable]
public class PlanTla : MonoBehaviour
{
	public float przsuniecie = 2;
	public float przsuniecieY = 2;
	public Transform cameraTrams;
	public Transform myTrans;
	public float pozycjaPoczatkowaX;
	public float camPoczatkowaX;
	public float camPoczatkoway;
	public float pozycjaPoczatkoway;

	public virtual void Start()
	{
		myTrans = gameObject.transform;
		camPoczatkowaX = cameraTrams.position.x;
		camPoczatkoway = cameraTrams.position.y;
		pozycjaPoczatkowaX = myTrans.position.x;
		pozycjaPoczatkoway = myTrans.position.y;
	}

	public virtual void Update()
	{
		var x = pozycjaPoczatkowaX - (camPoczatkowaX / przsuniecie - cameraTrams.position.x / przsuniecie);
		Vector3 position;
		position = myTrans.position;
		position.x = x;
		myTrans.position = position;
		var y = pozycjaPoczatkoway - (camPoczatkoway / przsuniecieY - cameraTrams.position.y / przsuniecieY);
		Vector3 position2;
		position2 = myTrans.position;
		position2.y = y;
		myTrans.position = position2;
	}
}





[Serializable]
public class Player : MonoBehaviour
{
	public bool wGore;
	public Transform trans;
	public float sterowanieX;
	public float speed = 5;
	public float speedJump = 5;
	public bool jump;
	public bool inJump;
	public bool a;
	public bool jumOdliczanie;
	public bool graunded;
	public LayerMask layerMask;
	public int skokRand;
	public Transform target;
	public bool nadPrzepascia;
	public bool biegnie;
	public float bieganieF;
	public bool a2;
	public Animator animator;
	public virtual void Start()
	{
		trans = gameObject.transform;
	}

	public virtual void Update()
	{
		StartCoroutine(Move());
	}

	public virtual IEnumerator Move()
	{
		if (sterowanieX == 0)
		{
			biegnie = false;
			bieganieF = 0;
		}
		else
		{
			biegnie = true;
		}

		if (bieganieF > 1 && graunded)
		{
			nadPrzepascia = true;
		}
		else
		{
			nadPrzepascia = false;
		}

		sterowanieX = Input.GetAxis("Horizontal") * speed;
		animator.SetFloat("SterX", sterowanieX);
		animator.SetBool("Jump", inJump);
		animator.SetBool("NadPrzepascia", nadPrzepascia);
		animator.SetFloat("JumpRand", skokRand);
		var fwd = transform.TransformDirection(new Vector3(0.201f, 0, 0));
		var fwd2 = transform.TransformDirection(new Vector3(-0.201f, 0, 0));
		var fwd3 = transform.TransformDirection(new Vector3(0, -0.23f, 0));
		Debug.DrawRay(transform.position, fwd, Color.green, 0.201f);
		Debug.DrawRay(transform.position, fwd2, Color.blue, 0.201f);
		Debug.DrawRay(transform.position, fwd3, Color.yellow, 0.23f);
		if (Physics.Raycast(transform.position, fwd, 0.201F, layerMask.value) && sterowanieX > 0)
		{
			sterowanieX = 0;
		}

		if (Physics.Raycast(transform.position, fwd2, 0.201F, layerMask.value) && sterowanieX < 0)
		{
			sterowanieX = 0;
		}

		if (Physics.Raycast(transform.position, fwd3, 0.23F))
		{
			graunded = true;
		}
		else
		{
			graunded = false;
		}

		trans.Translate(sterowanieX * Time.deltaTime, 0, 0);
		if (Input.GetKeyDown("z") && graunded && !inJump)
		{
			jump = true;
			jumOdliczanie = true;
			if (skokRand == 0)
			{
				skokRand = 1;
			}
			else
			{
				skokRand = 0;
			}
		}

		if (inJump && !graunded && jumOdliczanie && !a)
		{
			a = true;
			jumOdliczanie = true;
			yield return new WaitForSeconds(1);
			if (inJump && jumOdliczanie)
			{
				inJump = false;
				jumOdliczanie = false;
			}
			a = false;
			yield break;
		}

		if (inJump && graunded)
		{
			inJump = false;
			jumOdliczanie = false;
		}

		if (jump && graunded)
		{
			rigidbody.AddForce(new Vector3(0, 1 * speedJump, 0), ForceMode.Impulse);
			jump = false;
			inJump = true;
			yield return new WaitForSeconds(0.1f);
			if (graunded)
			{
				inJump = false;
			}
			yield break;
		}

		if (!graunded)
		{
			if (rigidbody.velocity.y >= -5)
			{
			}
			else
			{
				Vector3 velocity;
				velocity = rigidbody.velocity;
				velocity.y = rigidbody.velocity.y * 0.95f;
				rigidbody.velocity = velocity;
			}
		}

		if (a2)
		{
		}
		else
		{
			a2 = true;
			bieganieF += 1;
			yield return new WaitForSeconds(0.5f);
			a2 = false;
		}
	}
}
