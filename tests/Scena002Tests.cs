// The street scene "scena002": the walking hero and his world, driven through the on-screen
// buttons: btn1/btn2 are touches that uiCameraSkry reads, btn3 (fire) and btn4 (jump) are NGUI presses
// held for a while (a tap lets go before the hero's next physics step reads them), X fires the gun.
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class Scena002Tests
{
	static GameObject G(string name) { return GameObject.Find(name); }
	static PlayerMoj Hero() { return Play.Find<PlayerMoj>(); }
	static Organizer Org() { return Play.Find<Organizer>(); }

	/// <summary>A fresh start: Organizer's statics (the buttons' flags among them) as a new process has them.</summary>
	static void Start()
	{
		foreach (FieldInfo f in typeof(Organizer).GetFields(BindingFlags.Public | BindingFlags.Static))
			f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		Play.Start("scena002");
		UnityEngine.Random.Seed(2);
		Host.Wait(0.5f);
	}

	/// <summary>A finger on an arrow button, in the phase given, for one frame.</summary>
	static void Touch(string button, TouchPhase phase)
	{
		Vector3 at = G("CameraNGUI").GetComponent<Camera>().WorldToScreenPoint(G(button).transform.position);
		Input.touches = new[] { new Touch { position = new Vector2(at.x, at.y), phase = phase, tapCount = 1 } };
		Host.Frames(1);
		Input.touches = new Touch[0];
	}

	/// <summary>Holds the arrow until done (at most the seconds given), then lets go.</summary>
	static bool Walk(string button, Func<bool> done, float seconds = 3)
	{
		Touch(button, TouchPhase.Began);
		bool ok = Until(done, seconds);
		Touch(button, TouchPhase.Ended);
		return ok;
	}

	/// <summary>Short steps on the arrow (held 0.1 s) until done.</summary>
	static bool Steps(string button, Func<bool> done)
	{
		for (int i = 0; i < 20 && !done(); i++)
		{
			Touch(button, TouchPhase.Began);
			Host.Wait(0.1f);
			Touch(button, TouchPhase.Ended);
			Host.Wait(0.4f);
		}
		return done();
	}

	static void Hold(string button, float seconds)
	{
		G(button).SendMessage("OnPress", true);
		Host.Wait(seconds);
		G(button).SendMessage("OnPress", false);
	}

	static bool Until(Func<bool> done, float seconds)
	{
		for (int i = 0; i < seconds * 60 && !done(); i++) Host.Frames(1);
		return done();
	}

	[Fact]
	public void TheHeroWalksJumpsShootsARobotPicksUpItsCoinAndRestarts()
	{
		Start();
		PlayerMoj hero = Hero();
		Organizer org = Org();
		Assert.Equal(0, hero.transform.position.x, 1);
		Assert.True(hero.mOnGround);

		// Right arrow: the hero walks right until the robot comes into the gun's view; the camera and the
		// background planes follow.
		Assert.True(Walk("btn2", () => hero.WidokS.target.name == "robot"));
		Assert.True(hero.transform.position.x > 7);
		Assert.True(hero.mGoingRight);
		Host.Wait(0.5f);
		float cam = Camera.main.transform.position.x;
		Assert.True(cam > 3);
		Assert.InRange(G("tlo1").transform.position.x, cam / 2 - 0.1f, cam / 2 + 0.1f);
		Assert.InRange(G("tlo2").transform.position.x, cam / 4 - 0.1f, cam / 4 + 0.1f);

		// Jump, held for a quarter second, then down again.
		G("btn4").SendMessage("OnPress", true);
		Host.Wait(0.25f);
		Assert.True(hero.transform.position.y > 1.5f);
		G("btn4").SendMessage("OnPress", false);
		Assert.True(Until(() => hero.mOnGround, 2));

		// X fires a bullet from the gun that aims at the robot: the robot blows up and leaves its little
		// man, who leaves a coin.
		Host.Key("x");
		Assert.NotNull(Play.Find<Pocisk>());
		Assert.True(Until(() => G("robot") == null, 1));
		Assert.Equal(org.SoundroboExplo, org.AudioSource2.audio.clip);
		Assert.True(org.AudioSource2.audio.isPlaying);
		Assert.True(Until(() => GameObject.FindWithTag("Money") != null, 2));
		Host.Frames(1);
		Assert.Equal(org.audioLudekPeka, org.AudioSource3.audio.clip);

		// The hero jumps over the pen's fence to the coin and picks it up with the coin sound.
		Touch("btn2", TouchPhase.Began);
		Hold("btn4", 0.1f);
		Assert.True(Until(() => GameObject.FindWithTag("Money") == null, 2));
		Touch("btn2", TouchPhase.Ended);
		Host.Frames(1);
		Assert.Equal(org.audioMoneta, org.AudioSource3.audio.clip);
		Assert.True(org.AudioSource3.audio.isPlaying);

		// Restart loads the street again: the robot is back and the hero stands at the start.
		Host.Tap("btn5restart");
		Host.Wait(0.5f);
		Assert.NotNull(G("robot"));
		Assert.Equal(0, Hero().transform.position.x, 1);
		Assert.Null(GameObject.FindWithTag("Money"));
		Play.NoScriptThrew();
	}

	[Fact]
	public void EveryPressOfXFiresOneBulletAndTheGunTurnsToTheEnemyLeftInView()
	{
		Start();
		PlayerMoj hero = Hero();
		// Six presses of X, five frames apart: at 60 frames and 50 physics steps a second, one falls on a frame
		// without a step, and each press still fires one bullet.
		for (int i = 0; i < 6; i++) { Host.Key("x"); Host.Frames(4); }
		Assert.Equal(6, UnityEngine.Object.FindObjectsOfType(typeof(Pocisk)).Length);

		// The gun aims at the robot; an enemy come up behind the hero, nearer, takes the aim, and when the hero
		// walks on and leaves it out of view, the gun turns back to the robot.
		Host.Wait(1);
		Assert.True(Walk("btn2", () => hero.WidokS.target.name == "robot"));
		G("Enemy").transform.position = hero.transform.position + new Vector3(-6, 1, 0);
		Host.Frames(2);
		Assert.Equal("Enemy", hero.WidokS.target.name);
		Assert.True(Walk("btn2", () => hero.WidokS.target.name == "robot"));
		Play.NoScriptThrew();
	}

	[Fact]
	public void ARobotThatWalksIntoATurnaroundMarkerTurnsBack()
	{
		Start();
		// A turnaround marker ("OR") in the pen, a little left of the robot.
		GameObject marker = new GameObject("OR");
		marker.AddComponent<BoxCollider>().isTrigger = true;
		marker.transform.position = new Vector3(15.3f, 1, 0);
		// The robot wanders; once it walks into the marker it turns back, and it never reaches the marker's far side.
		Transform robot = G("robot").transform;
		float least = 99;
		for (int i = 0; i < 600; i++) { Host.Frames(1); least = Math.Min(least, robot.position.x); }
		Assert.InRange(least, 15.8f, 16.4f);
		Play.NoScriptThrew();
	}

	[Fact]
	public void TheStreetHasAFireARobotThatShootsAndASodaCanThatStartsTheStory()
	{
		Start();
		PlayerMoj hero = Hero();
		Organizer org = Org();
		ogien fire = Play.Find<ogien>();

		// Fire held: the hose's stream grows until it reaches the fire, which goes out with a hiss and
		// leaves a coin.
		Hold("btn3", 0.6f);
		Assert.True(fire.koniec);
		Assert.NotNull(GameObject.FindWithTag("Money"));
		Assert.Contains(org.AudioSource1.audio.clip, new[] { org.AudioGaszenie1, org.AudioGaszenie2 });
		Assert.True(Until(() => hero.silaSikawki <= 0, 1));

		// The soda can: step left until the hands reach it, fire picks it up; fire held for a second throws it
		// from there into the bin, 4 units on.
		Assert.True(Steps("btn1", () => hero.widzeObiekt));
		Hold("btn3", 0.2f);
		Host.Wait(0.1f);
		Assert.True(hero.nosze);
		Assert.Same(hero.nosidlo.transform, G("soda1").transform.parent);
		Assert.True(hero.transform.position.x > -4);
		Hold("btn3", 1);
		Assert.True(Until(() => G("soda1") == null, 1), "the can fell short");
		Assert.False(hero.nosze);

		// The story: the cabinet blows, the car runs into the hydrant, the fountain knocks the UFO down, the
		// hero is set down before it, and the UFO lets its robots out.
		Assert.True(Until(() => G("roboWychodzace2") != null, 10));
		Assert.True(G("carRozw").renderer.enabled);
		Assert.NotNull(G("ufoRozp"));
		Assert.Equal(24, hero.transform.position.x, 1);
		Assert.Equal("cel3", G("camHolder").GetComponent<SmoothFollow>().targetTrans.name);
		Assert.NotNull(G("roboWychodzace1"));
		Assert.True(Until(() => G("robot0") != null, 3));

		// The first robot out shoots the hero: bones, then a new hero at the start whom the camera follows.
		Assert.True(Until(() => hero == null, 3));
		Assert.True(org.kosci[0].activeSelf);
		Assert.Equal(org.SoundfireRobot, org.AudioSource2.audio.clip);
		Assert.True(Until(() => Hero() != null, 1.5f));
		hero = Hero();
		Assert.Equal("PlayerKont", hero.name);
		Host.Wait(0.1f);
		Assert.Equal(0, hero.transform.position.x, 1);
		Assert.Same(hero.transform, G("camHolder").GetComponent<SmoothFollow>().targetTrans);

		// The robot in its pen sees him coming and shoots him too.
		robotEnemy robot = G("robot").GetComponent<robotEnemy>();
		Assert.True(Walk("btn2", () => robot.widzeCel, 5));
		Assert.True(Until(() => hero == null, 3));

		// His bullets die before the start, where the next hero stands still.
		Assert.True(Until(() => Hero() != null, 1.5f));
		hero = Hero();
		Host.Wait(10);
		Assert.True(hero != null, "shot at the start");
		Play.NoScriptThrew();
	}

	[Fact]
	public void AHeroShotWhileCarryingDropsWhatHeCarries()
	{
		Start();
		PlayerMoj hero = Hero();
		Assert.True(Steps("btn1", () => hero.widzeObiekt));
		Hold("btn3", 0.2f);
		Host.Wait(0.1f);
		GameObject soda = G("soda1");
		Assert.Same(hero.nosidlo.transform, soda.transform.parent);
		Assert.Null(soda.rigidbody);

		// A robot's bullet sends Dostalem: the can falls free before the hero goes.
		hero.gameObject.SendMessage("Dostalem");
		Host.Wait(0.1f);
		Assert.True(hero == null);
		Assert.Null(soda.transform.parent);
		Assert.True(soda.collider.enabled);
		Assert.NotNull(soda.rigidbody);
		Assert.True(Until(() => Hero() != null, 1.5f));
		Assert.False(Hero().nosze);
		Play.NoScriptThrew();
	}

	[Fact]
	public void AJumpRisesWhileHeldAndHoldingItDoesNotJumpAgain()
	{
		Start();
		PlayerMoj hero = Hero();
		Hold("btn4", 0.05f);
		float low = 0;
		for (int i = 0; i < 60; i++) { Host.Frames(1); low = Math.Max(low, hero.transform.position.y); }
		Assert.True(hero.mOnGround);

		// Held longer, the jump goes higher; still held after landing, it does not start again.
		G("btn4").SendMessage("OnPress", true);
		float high = 0;
		for (int i = 0; i < 90; i++) { Host.Frames(1); high = Math.Max(high, hero.transform.position.y); }
		Assert.True(high > low + 0.5f);
		Assert.True(hero.mOnGround);
		Assert.True(hero.mInJump);
		Host.Wait(0.5f);
		Assert.True(hero.transform.position.y < 0.1f);
		G("btn4").SendMessage("OnPress", false);
		Host.Wait(0.1f);
		Assert.False(hero.mInJump);
		Play.NoScriptThrew();
	}
}
