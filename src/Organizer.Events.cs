/*
 * Plays the game's sounds and the player's death from static flags. Other code sets a flag such as
 * JestBoom1, szklo or zabityLudek, and each frame Update clears it and runs the matching sound
 * method or coroutine. Three audio source objects are shared among the sounds, and most of the
 * sounds play at a random pitch. The roboExploLiczenie counter is shared by the coin and
 * robot-explosion sounds and moves each of them between two sources. Awake needs kosci to hold at
 * least three objects and needs a "spawnerStart" object in the scene.
 */
using System;
using System.Collections;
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
	/// <summary>
	/// Alternation counter: at 1 the sound plays on the first source, and above 1 it resets to 0
	/// and plays on the second. Coins and explosions share it, so a coin followed by an explosion
	/// gives 2, and the explosion goes to AudioSource1.
	/// </summary>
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
			// The bones start hidden; LudekZostalZabity shows them at the player's position when
			// the player is killed.
			kosci[0].SetActive(false);
			kosci[1].SetActive(false);
			kosci[2].SetActive(false);
			}
	
	
			 public virtual void Update () {
				KamPozXY = Kam.position;
				
				// Each flag is handled at most once per frame, so a flag set twice in one frame
				// gives a single sound.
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
				
				// This is a coroutine because it waits a second before clearing the shared
				// counter.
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
		// The listener is on for the second the bones are shown; then a new player named
		// "PlayerKont" is spawned at the start point, and the bones hide four seconds later.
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
					// The pitch is random between 0.87 and 1.32, so repeated sounds differ
					// slightly.
					AudioSource3.audio.pitch = UnityEngine.Random.Range(0.87f, 1.32f);
					AudioSource3.audio.volume = 1;
					AudioSource3.audio.Play();
	}
	public virtual void ZostalaZebranaMoneta()
	{
				// For example, the first coin raises the count to 1 and plays on AudioSource3. The
				// second raises it to 2, plays on AudioSource2 and sets it back to 0. Quick coins
				// alternate between sources, so one does not restart the other's clip.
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
				

				
				
				// After a second the counter returns to 0, so the next explosion again starts on
				// AudioSource2; this also resets the coin alternation.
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
				// Random.Range with ints leaves out the upper bound, so loswanie is 1 or 2 and
				// exactly one of the two clips plays.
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
					// The volume follows pacValue: 10 gives 0.5 and 20 gives full volume.
					AudioSource3.audio.volume = pacValue/20;
					AudioSource3.audio.Play();
			}
	
	public virtual void SzkloPeka()
			{
				// As in GaszenieAudio, loswanie is 1 or 2, picking one of the two glass clips.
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
					// kamKontroler needs a component with a Shake2 method; SendMessage with its
					// default options logs an error when there is no receiver.
					kamKontroler.SendMessage("Shake2");
			
			}
	
}
