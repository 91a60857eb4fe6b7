// Plays Unity's part: builds the scenes menu, game and test from the project's own components,
// wired as their scene files would be, and plays them on the engine stand-in from the commands
// read on standard input, one a line (see the README).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// The index of each name picks lock i+1 and badge i+1 in Menu. Each name must be a public
	/// field on both ElementArcUse and Elementarcpake, or GetField returns null and SetValue throws
	/// while the scene is being built.
	/// </summary>
	static readonly string[] elements = { "ArcWind", "ArcFire", "ArcEarth", "ArcThunder", "ArcDark", "ArcLight" };

	static void Main(string[] args)
	{
		// SceneHost.Load calls build at once, so the hook must be set before the first Load.
		SceneHost.build = Build;
		SceneHost.Load(args.Length > 0 ? args[0] : "menu");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// RemoveEmptyEntries lets runs of spaces separate words. A blank line gives an empty
			// array and is skipped.
			var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// A missing argument throws IndexOutOfRangeException, an unknown key name throws
			// ArgumentException, and a bad number throws FormatException. The line is then
			// reported and the loop goes on with the next command.
			try
			{
				if (w.Length > 0) Play(w);
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
			{
				Console.WriteLine("cannot read: " + line);
			}
		}
		SceneHost.Unload();
	}

	static void Play(string[] w)
	{
		switch (w[0])
		{
			case "hold": Input.Hold(Enum.Parse<KeyCode>(w[1])); break;
			case "release": Input.Release(Enum.Parse<KeyCode>(w[1])); break;
			case "click": Input.Click(); break;
			case "wait":
				// Seconds become a whole number of frames of 1/60 s. "wait 0.5" runs 30 frames and
				// "wait 0.1" runs 6. Zero or a negative number runs none, and input commands take
				// effect only in the frames a wait runs.
				for (var i = Math.Round(double.Parse(w[1], CultureInfo.InvariantCulture) / SceneHost.step); i > 0; i--) SceneHost.Frame();
				break;
			case "hit":
			case "touch":
				// "hit" delivers collisions and "touch" delivers triggers. If the first name is
				// missing, the second is not looked up, so only one "no object" line is printed.
				if (Find(w[1]) is GameObject a && Find(w[2]) is GameObject b) SceneHost.Contact(a, b, w[0] == "touch");
				break;
			case "button":
				if (Find(w[1]) is GameObject o)
				{
					// The first MonoBehaviour on the object receives the call. GetMethod finds
					// only public methods, and Invoke passes no arguments.
					var target = o.GetComponent<MonoBehaviour>();
					var method = target?.GetType().GetMethod(w[2]);
					if (method == null) Console.WriteLine(w[1] + " has no button " + w[2]);
					else method.Invoke(target, null);
				}
				break;
			case "show":
				// This goes through Report, so the line carries the game time stamp.
				if (Find(w[1]) is GameObject s) SceneHost.Report(s.name + ": at " + s.transform.position + (s.activeSelf ? ", shown" : ", hidden"));
				break;
			default: Console.WriteLine("unknown command: " + w[0]); break;
		}
	}

	/// <summary>
	/// Prints the miss and hands null on, so callers just skip the command.
	/// </summary>
	static GameObject Find(string name)
	{
		var o = SceneHost.Find(name);
		if (o == null) Console.WriteLine("no object " + name);
		return o;
	}

	/// <summary>
	/// The GameObject constructor registers the object with SceneHost, so it can be found by name.
	/// </summary>
	static GameObject Obj(string name, string tag = "Untagged", float y = 0)
	{
		var o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(0, y, 0);
		return o;
	}

	/// <summary>
	/// Report is silent while a scene is building, so objects hidden here print no "hidden" line.
	/// </summary>
	static GameObject Hidden(string name, string tag = "Untagged")
	{
		var o = Obj(name, tag);
		o.SetActive(false);
		return o;
	}

	/// <summary>
	/// An Animator is added so that the scripts' SetBool and SetTrigger calls are reported.
	/// </summary>
	static GameObject Animated(string name, string tag, float y)
	{
		var o = Obj(name, tag, y);
		o.AddComponent<Animator>();
		return o;
	}

	/// <summary>
	/// Called by SceneHost.Load with building set, so no report lines are printed until the scene
	/// is complete.
	/// </summary>
	static void Build(string scene)
	{
		switch (scene)
		{
			case "menu": Menu(); break;
			case "game": Game(); break;
			case "test": Animated("car", "Player", 0).AddComponent<testmove>(); break;
			default: Console.WriteLine("no scene " + scene); break;
		}
	}

	static void Car(bool mainmenu)
	{
		var o = Animated("car", "Player", 0);
		o.AddComponent<AudioSource>();
		// AddComponent has already run Awake on this active object, so Awake sees the default
		// fields. Start, run on the first frame, sees the values set below.
		var car = o.AddComponent<Player>();
		car.mainmenu = mainmenu;
		car.audio = new AudioClip("horn");
		car.gameover = Hidden("gameover");
		car.penghancur = Hidden("shield", "penghancur");
		car.levelsa = Hidden("level1");
		car.leveldu = Hidden("level2");
		car.levelti = Hidden("level3");
		car.levele = Hidden("level4");
		car.levelli = Hidden("level5");
	}

	static void Menu()
	{
		Car(true);
		var back = Obj("back").AddComponent<BACK>();
		back.flash = Hidden("flash");
		back.MAIN = Hidden("main");
		Obj("close").AddComponent<escclose>();
		Obj("shop").AddComponent<ElementArcBuy>();
		// Lock i+1 gets the element named at index i set to true.
		for (int i = 0; i < 6; i++)
		{
			var lockOf = Obj("lock" + (i + 1)).AddComponent<ElementArcUse>();
			typeof(ElementArcUse).GetField(elements[i]).SetValue(lockOf, true);
		}
		for (int i = 0; i < 6; i++)
		{
			var badge = Obj("badge" + (i + 1)).AddComponent<Elementarcpake>();
			typeof(Elementarcpake).GetField(elements[i]).SetValue(badge, true);
		}
		// The picker is the object whose methods the tests call as buttons, such as UTAMA and
		// USEFIRE, to go to the game scene.
		Obj("picker").AddComponent<Elementarcpake>().ganti = "game";
		var ads = Obj("ads");
		ads.AddComponent<interdanads>();
		ads.AddComponent<klikads>();
	}

	static void Game()
	{
		var screen = Obj("screen").AddComponent<StartScreenScript>();
		screen.hide = Obj("startpanel");
		screen.scorehideunhide = Obj("scorepanel");
		Car(false);
		var gauge = Animated("gauge", "Untagged", 0).AddComponent<bensin>();
		gauge.bensinsatu = Obj("seg1");
		gauge.bensindua = Obj("seg2");
		gauge.bensintiga = Obj("seg3");
		gauge.bensinempat = Obj("seg4");
		gauge.bensinlima = Obj("seg5");
		gauge.bensinenam = Obj("seg6");
		gauge.bensintujuh = Obj("seg7");
		gauge.bensindelapan = Obj("seg8");
		gauge.bensinsembilan = Obj("seg9");
		gauge.bensinsepuluh = Obj("seg10");
		for (int i = 1; i <= 2; i++)
		{
			// Enemy1 starts at y 30 and enemy2 at y 60. Each has five hidden obstacles tagged
			// musuh.
			var traffic = Animated("enemy" + i, "enemy", 30 * i).AddComponent<enemy>();
			traffic.kecepatan = 10;
			traffic.levelsa = Hidden("obs" + i + "1", "musuh");
			traffic.leveldu = Hidden("obs" + i + "2", "musuh");
			traffic.levelti = Hidden("obs" + i + "3", "musuh");
			traffic.levele = Hidden("obs" + i + "4", "musuh");
			traffic.levelli = Hidden("obs" + i + "5", "musuh");
		}
		var fuel = Animated("fuel", "bensin", 20).AddComponent<isiulangbensin>();
		fuel.kecepatan = 5;
		// The same component as fuel, told apart only by the powerup flag.
		var powerup = Animated("powerup", "powerup", 40).AddComponent<isiulangbensin>();
		powerup.kecepatan = 5;
		powerup.powerup = true;
		var marker = Animated("marker", "jarak", 50).AddComponent<tunnelroad>();
		marker.kecepatan = 5;
		marker.kejauhan = 100;
		var money = Obj("money");
		money.AddComponent<Text>();
		money.AddComponent<Moneysement>();
		var countdown = Obj("countdown");
		countdown.AddComponent<Text>();
		countdown.AddComponent<MOVEORFAILED>();
		// Hidden before scoretambah is added, so its Awake waits until bonus is shown.
		var bonus = Hidden("bonus");
		bonus.AddComponent<scoretambah>();
		Obj("notyet").AddComponent<scorebelumtambah>().tambahin = bonus;
		// Carries only a tag, so a contact with it reaches only the other object's components.
		Obj("horn", "telolet");
	}
}
