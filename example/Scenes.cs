// The host's part: the scenes that the project's scene files would hold, built by name. The main
// scene's parts lie in the files Scenes.*.cs.
using UnityEngine;
using static Scene;

public static partial class Scenes
{
	/// <summary>
	/// Build picks the scene by name: "scena002" builds Scena002, and any other name builds the
	/// main scene; Blanks runs after either one.
	/// </summary>
	public static void Build(string name)
	{
		if (name == "scena002") Scena002();
		else MainScene();
		Blanks();
	}

	static readonly string[] Sounds = { "MuzaMMM", "m1", "caps" };

	/// <summary>The main scene: menu wheel, store, end screen, the tower's floors and the camera rig.</summary>
	static void MainScene()
	{
		// Each clip is registered under its own name, so a later lookup by that name finds it.
		foreach (string s in Sounds) Resources.Register(s, Clip(s));
		foreach (string s in new[] { "ASource1", "ASource2", "ASource3", "ASource4", "ASource5_bonusy" }) Obj(s, typeof(AudioSource));
		Obj("spawnerStart");
		Obj("skrCos_Lod", typeof(Cos));
		Obj("skrCos_W", typeof(Cos));
		Obj("Others");

		GameObject cam = Obj("Camera", typeof(Camera), typeof(AudioListener));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		GameObject camNgui = Obj("CameraNGUI", typeof(Camera), typeof(UICamera));
		camNgui.GetComponent<Camera>().orthographic = true;
		Obj("kont");
		Obj("camHolder", typeof(SmoothFollow), typeof(camGlob));
		Obj("kamHolder00");

		// Org's arrays have 45 slots; StorePages writes ObjOdbloNaStale at i / 4 of its item
		// table, which reaches only 16.
		Org o = Obj("Org", typeof(Org), typeof(obslugaStore)).GetComponent<Org>();
		o.AndroidWer = true;
		o.kosci = Objs("kosc", 3, null);
		o.Obj1ExUnLock = new bool[45];
		o.ObjOdbloNaStale = new int[45];

		// The Store arrays are indexed by item id, and StorePages uses ids up to 25, so 45 slots
		// hold every item.
		GameObject menu = Obj("Menu", typeof(ObslMenu), typeof(Store));
		ObslMenu m = menu.GetComponent<ObslMenu>();
		m.Cam = cam.GetComponent<Camera>();
		m.CamNGUI = camNgui.GetComponent<Camera>();
		m.SMSource = Obj("SMSource", typeof(AudioSource));
		m.SMSource.audio.loop = true;
		m.TouchG = Obj("TouchG");
		m.TouchG.SetActive(false);
		Store st = menu.GetComponent<Store>();
		st.ObjTytul = new string[45];
		st.ObjOpis = new string[45];
		st.PlayerCenaObj = new float[45];
		st.PlayerLevelObj = new int[45];
		st.CenaUnlockLevelsTab = new float[45];
		st.CenaAndroidUnlockLevelsTab = new float[45];

		End end = Obj("End", typeof(End)).GetComponent<End>();
		end.lewelExpVal = new float[92];
		Achiv achiv = Obj("Achivmenty", typeof(Achiv)).GetComponent<Achiv>();
		achiv.AchivTytul = new string[14];
		achiv.AchivOpis = new string[14];
		// The Andr object carries both plugin listeners beside AndrObsluga, the component their
		// flags are set for.
		Obj("Andr", typeof(GoogleIABEventListener), typeof(AdMobAndroidEventListener), typeof(AndrObsluga));
		GameObject touch = Obj("TouchNew", typeof(TouchNew));
		// EasyTouch sends every gesture message to TouchNew's object, and also to an object picked
		// under the finger when it is not that one.
		Obj("EasyTouch", typeof(EasyTouch)).GetComponent<EasyTouch>().receivers = new[] { touch };
		// These calls must come after the objects above exist: StorePages looks up "Menu", "Org",
		// "Andr" and "Camera" and finds "Achivmenty" by name. Run comes last.
		MenuPages();
		StorePages();
		Run();
	}

	static partial void MenuPages();
	static partial void StorePages();
	static partial void Run();
	static partial void Scena002();
}
