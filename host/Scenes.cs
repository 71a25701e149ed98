/*
 * Builds in code the objects of the three scenes that Register hands to Engine, so their scripts
 * can find what they look up by name. Each builder calls Begin first, which empties the shared
 * wiring table and makes a fresh root Canvas; later objects are parented to it unless given
 * another parent. The helpers layer components: Picture adds an Image, Button adds a Button and
 * Wiring, Tool adds a collider, Spot adds collisionDetect, and Slide and Pop add disabled tweens.
 * Session reads the wiring table to deliver clicks, taps and drags. Handler lambdas look up their
 * RectTransform by name when the event fires, not when the scene is built.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	/// <summary>The handlers a scene wires to an object's input events.</summary>
	public sealed class Wiring
	{
		/// <summary>
		/// Session's click command calls click and its tap command calls down. A drag needs drag to
		/// be set; begin and end may stay null and are then skipped. Any other null handler makes
		/// Session log that the object has no handler.
		/// </summary>
		public Action click;
		public Action begin;
		public Action drag;
		public Action end;
		public Action down;
	}

	/// <summary>
	/// Builds, for each scene name that Application.LoadLevel uses, the objects that its scripts
	/// look up, in the plainest form that lets them run (the engine's scene files are not here).
	/// Spots lie apart from each other and from every point a tool is sent back to.
	/// </summary>
	public static class Scenes
	{
		/// <summary>
		/// Keyed by object identity, cleared by Begin on every scene load, so only the current
		/// scene's handlers are reachable.
		/// </summary>
		public static readonly Dictionary<GameObject, Wiring> wiring = new Dictionary<GameObject, Wiring>();
		/// <summary>
		/// The current scene's root; Make parents objects here when no parent is passed.
		/// </summary>
		static GameObject canvas;

		/// <summary>
		/// Session calls this before loading MainMenu, so every name used by Application.LoadLevel
		/// already has a builder.
		/// </summary>
		public static void Register()
		{
			Engine.RegisterScene("MainMenu", MainMenu);
			Engine.RegisterScene("SelectionScene", SelectionScene);
			Engine.RegisterScene("GamePlay1", GamePlay1);
		}

		static void MainMenu()
		{
			MainMenuScript menu = Begin().AddComponent<MainMenuScript>();
			// Seven letters in a row at y 300, from x -300 to x 300 in steps of 100.
			string[] letters = { "S", "U", "R1", "G", "E", "R2", "Y" };
			for (int i = 0; i < letters.Length; i++)
				Make(letters[i], -300 + 100 * i, 300);
			GameObject ambulance = Make("AmbulanceObj", 0, -250);
			// The only tween in this scene started at once: the ambulance moves from x -800 to 0.
			Slide(ambulance, new Vector3(-800, -250), new Vector3(0, -250)).enabled = true;
			Picture("Ambulance", 0, 0, true, ambulance);
			Picture("eyesClose1", -200, 0, false);
			Picture("eyesClose2", 200, 0, false);
			Button("Play", 0, -100).click = menu.LoadLevelSelection;
			Button("MoreApps", -200, -400).click = menu.MoreApps;
			Button("RateApp", 0, -400).click = menu.RateApp;
			Button("Privacy", 200, -400).click = menu.PrivacyClicked;
			GameObject sounds = Persistent("SoundEffects");
			sounds.AddComponent<AudioSource>();
			SoundEffectPlay play = sounds.AddComponent<SoundEffectPlay>();
			// Reflection gives every public AudioClip field of SoundEffectPlay a clip named after
			// the field, so a played clip can be identified in Session's "show" output.
			foreach (FieldInfo field in typeof(SoundEffectPlay).GetFields())
				if (field.FieldType == typeof(AudioClip))
					field.SetValue(play, new AudioClip { name = field.Name });
			Persistent("BackgroundMusic").AddComponent<AudioSource>();
			Persistent("Chartboost");
			Persistent("AppTrackerAndroid");
		}

		static void SelectionScene()
		{
			SelectionScipt selection = Begin().AddComponent<SelectionScipt>();
			Make("Cloud", -600, 310);
			Make("Cloud2", 600, 36);
			Button("SettingButton", 450, 450).click = selection.settingBtnClick;
			Button("HomeButton", 300, 450).click = selection.backButton;
			Wiring music = Button("SoundButton", 300, 450);
			// The lambda passes the SoundButton's RectTransform, which is looked up when the click
			// arrives.
			music.click = () => selection.musicButton(Rect("SoundButton"));
			Button("SfxButton", 300, 550).click = selection.SoundButton;
			for (int n = 1; n <= 7; n++)
			{
				// A three-column grid. For n=1, x is -300 and y is 100. For n=4, x is -300 and y
				// is -200. For n=7, x is -300 and y is -500. Each lock sits 300 to the right of
				// its card.
				float x = -300 + 300 * ((n - 1) % 3), y = 100 - 300 * ((n - 1) / 3);
				if (n <= 6)
				{
					// The copy gives each closure its own level. All closures would share the loop
					// variable n and see its final value.
					int level = n;
					GameObject card = Picture("Level" + n, x, y, true);
					card.AddComponent<Button>();
					Wire(card).click = () => selection.LoadLevel(level);
					TweenRotation wobble = card.AddComponent<TweenRotation>();
					wobble.from = new Vector3(0, 0, -5);
					wobble.to = new Vector3(0, 0, 5);
					wobble.style = UITweener.Style.PingPong;
					// The card is put back at its grid spot with the tween off. Enabling it drops
					// the card 800 down.
					Slide(card, new Vector3(x, y), new Vector3(x, y - 800));
				}
				Picture("Lock" + n, x + 300, y, true);
			}
			Make("particleBlink", 0, 0).AddComponent<ParticleSystem>();
			Picture("eyesClose1", 0, 300, false);
		}

		static void GamePlay1()
		{
			TouchTools tools = Begin().AddComponent<TouchTools>();
			GameObject particles = Make("CongratulationParticles", 0, 0);
			particles.SetActive(false);

			// Tool buttons in one column: the first round slides in at the start, the second when
			// Next is clicked. Each has a child image; its tool waits at its place, hidden, to follow the pointer.
			string[] firstRound = { "OxygenButton", "TweezerButton", "CottonButton", "SaniplastButton", "SprayButton", "InjectionButton" };
			string[] secondRound = { "XrayButton", "BandageButton", "HeartBeatButton", "BpButton", "ShockedtButton", "HeadShockedtButton", "ThroatButton", "LungsButton", "StomachButton", "SyrupButton" };
			float[] secondRoundY = { 300, 200, 100, 100, 0, 0, -100, -100, -100, -200 };
			for (int i = 0; i < firstRound.Length + secondRound.Length; i++)
			{
				bool first = i < firstRound.Length;
				string name = first ? firstRound[i] : secondRound[i - firstRound.Length];
				// The first round stacks from 300 down in steps of 100 (i=5 gives -200). The
				// second round takes its y from secondRoundY. Each tool below is built at the same
				// y as its button.
				float y = first ? 300 - 100 * i : secondRoundY[i - firstRound.Length];
				GameObject button = Picture(name, -500, y, true);
				button.AddComponent<Button>();
				Picture(name + "Icon", 0, 0, true, button);
				// Slide moves every button to x -700. Only the first round starts sliding in to
				// -500.
				Slide(button, new Vector3(-700, y), new Vector3(-500, y)).enabled = first;
				// Every button except OxygenButton and BandageButton is tagged NotMove.
				if (name != "OxygenButton" && name != "BandageButton")
					button.tag = "NotMove";
				DragWith(tools, name);
			}
			Tool("oxygen", -500, 300);
			GameObject tweezer = Tool("tweezer", -500, 200);
			// tweezer2 is a child of the tweezer. It has its own drag handlers but its collider is
			// off.
			GameObject piece = Tool("tweezer2", 0, 0, tweezer);
			piece.tag = "NotMove";
			piece.GetComponent<BoxCollider2D>().enabled = false;
			DragWith(tools, "tweezer2");
			Tool("Cotton", -500, 100);
			Tool("SaniPlast", -500, 0);
			Make("sprayParticles", 0, 0, Tool("spray", -500, -100)).AddComponent<ParticleSystem>();
			GameObject injection = Tool("Injection", -500, -200);
			Picture("InjectionBody", 0, 0, false, injection);
			Picture("InjectionNeedle", 0, 0, false, injection);
			Picture("plunger", 0, 0, false, injection);
			// The plunger has only a drag handler, so Session's drag skips begin and end for it.
			Wire(Find("plunger")).drag = () => tools.injectionFillingDrag(Rect("plunger"));
			GameObject xray = Tool("XrayScreen", -500, 300);
			Picture("XrayFrame", 0, 0, false, xray);
			GameObject skeleton = Picture("Skeleton", 0, 0, true, xray);
			skeleton.AddComponent<SkeletonPositionFix>();
			skeleton.SetActive(false);
			Tool("bandage1", -500, 200);
			Tool("bandage2", -500, 200);
			Tool("Sthethoscope", -500, 100);
			GameObject cuff = Tool("BpTool", -500, 100);
			Picture("BpCuff", 0, 0, false, cuff);
			Make("BPText", 0, 40, cuff).AddComponent<UnityEngine.UI.Text>().enabled = false;
			Tool("ElectricShock", -500, 0);
			Tool("BrainShock", -500, 0);
			Tool("ThroatTool", -500, -100);
			Tool("LungsTool", -500, -100);
			Tool("StomachTool", -500, -100);
			GameObject spoon = Tool("Spoon", -500, -200);
			Pop(Picture("Syrup", 0, 0, false, spoon));

			// The spots a tool is dropped on. Cotton, spray and the syringe slide back left from
			// theirs, so those stand in front, each with a clear way back; the others stand behind.
			for (int n = 1; n <= 4; n++)
			{
				// Injury rows at y 395, 275, 155 and 35 for n 1 to 4. The spray dirt below them
				// runs from -160 to -520.
				float y = 515 - 120 * n;
				Spot("InjuryCollider" + n, 200, y);
				Picture("CottonInjury" + n, 200, y, true);
				Picture("PlsterInjury" + n, 200, y, true);
				Picture("tweezerGlass" + n, 200, y, false);
				Picture("tweezernail" + n, 200, y, false);
				Picture("tweezerStick" + n, 200, y, false);
				Spot("SprayDirt" + n, 350, -40 - 120 * n).AddComponent<Image>();
			}
			Spot("pimple1", 200, -85).AddComponent<Image>();
			string[] spots = { "OxygenCollider", "SthethColl", "SkeletonColl1", "SkeletonColl2", "bandageColl1", "bandageColl2", "BpColl", "ElectricShockColl", "HeadShockColl", "ThroatColl", "LungsAndStomachColl", "SpoonColl" };
			// The first six spots stand at x 500, the rest at x 650, with y from 395 down by 120
			// (i%6). Colliders start off only for the Skeleton and bandage spots.
			for (int i = 0; i < spots.Length; i++)
				Spot(spots[i], i < 6 ? 500 : 650, 395 - 120 * (i % 6)).GetComponent<BoxCollider2D>().enabled = !spots[i].StartsWith("Skeleton") && !spots[i].StartsWith("bandage");
			GameObject tray = Spot("Tray", 950, -330);
			tray.AddComponent<Image>();
			Slide(tray, new Vector3(950, -330), new Vector3(650, -330));
			// The four pieces sit in a row inside the tray at x -30, 0, 30 and 60.
			for (int n = 1; n <= 4; n++)
				Picture("brokenPiece" + n, -60 + 30 * n, 0, false, tray);

			// What the steps show, play and move.
			foreach (string name in new[] { "CottonEffect", "SprayEffect", "TimerSound", "InjectionInsert" })
				Make(name, 0, 0).AddComponent<AudioSource>();
			Picture("WatchHand", 0, 0, false, Picture("Watch", 0, 400, false));
			GameObject stars = Make("StarParticles", 0, 0);
			stars.AddComponent<ParticleSystem>();
			stars.AddComponent<TestParticle>();
			GameObject oxygenParticles = Make("OxygenParticles", 0, 0);
			Make("OxygenParticles1", 0, 0, oxygenParticles).AddComponent<ParticleSystem>();
			Make("OxygenParticles2", 0, 0, oxygenParticles).AddComponent<ParticleSystem>();
			Slide(Picture("Laser", -40, 400, false), new Vector3(-40, 400), new Vector3(-40, 245));
			// Pop returns its target, so the popup's click can be wired in the same statement.
			Wire(Pop(Picture("SurgeryPopup", 0, 0, false))).click = tools.SurgeryScreenVisible;
			Wire(Pop(Picture("BloodPressurePopup", 0, 0, false))).click = tools.BloodPressureOkBtn;
			GameObject machine = Make("SthethoscopeMachine", 600, -279);
			// Only this slide has its duration set explicitly.
			Slide(machine, new Vector3(600, -279), new Vector3(0, -279)).duration = 0.4f;
			for (int n = 0; n < 3; n++)
				Picture("SthethoscopeMachine" + n, 0, 0, true, machine);
			foreach (string organ in new[] { "Throat", "Lungs", "Stomach" })
			{
				GameObject screen = Picture(organ + "Screen", 900, 0, false);
				Slide(screen, new Vector3(900, 0), new Vector3(300, 0));
				GameObject bugs = Make(organ + "Bugs", 0, 0, screen);
				for (int n = 1; n <= 3; n++)
				{
					// bug is declared inside the loop body, so each pointer-down lambda keeps its
					// own bug. The three bugs sit at x 0, 100 and 200 within their hidden group.
					GameObject bug = Picture("bug" + n, -100 + 100 * n, 0, true, bugs);
					Picture("bug" + n + "Dead", 0, 0, false, bug);
					Wire(bug).down = () => tools.BugPointerDown((RectTransform)bug.transform);
				}
				bugs.SetActive(false);
			}
			Picture("ToolKit", -500, 0, true);
			Picture("EmptyBtn", -350, -300, true);
			Button("NextButton", -350, -300).click = () => tools.NextButtonClick(Rect("NextButton"));
			// With its Image disabled, Session's Reach refuses presses on NextButton as hidden
			// until the Image is enabled again.
			Find("NextButton").GetComponent<Image>().enabled = false;
			Picture("NextGamePlay2", -350, -300, false);
			Picture("ToolHint", -350, 400, false);
			TweenPosition hint = Slide(Picture("HandHint", -150, -400, true), new Vector3(-150, -400), new Vector3(150, 300));
			hint.style = UITweener.Style.PingPong;
			hint.enabled = true;
			// Sixteen hidden stars in one row at y 450, from x -300 to x 300 in steps of 40.
			string[] starNames = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "9b", "10", "10b", "11", "11b", "11c", "12" };
			for (int i = 0; i < starNames.Length; i++)
				Pop(Picture("star" + starNames[i], -300 + 40 * i, 450, false));
			Slide(Picture("blanket", 0, -450, true), new Vector3(0, -450), new Vector3(0, -150));
			Wire(Find("blanket")).down = () => tools.BlanketPointerDown(Rect("blanket"));
			Button("SettingButton", 450, 450).click = tools.settingBtnClick;
			Button("HomeButton", 300, 450).click = tools.HomeButtonClick;
			Button("SoundButton", 300, 450).click = () => tools.musicButton(Rect("SoundButton"));

			// The patient: Character1..6, one shown by CharacterAnimInGameplay. The face mesh is
			// child 6 of the first child for characters 1 and 5, and child 0 for the others.
			GameObject patient = Make("Patient", 150, 0);
			CharacterAnimInGameplay gameplayCharacters = patient.AddComponent<CharacterAnimInGameplay>();
			gameplayCharacters.character = new GameObject[6];
			gameplayCharacters.SkinnedMeshRendererObject = new GameObject[6];
			gameplayCharacters.BlenedShapeIndex = new int[6];
			for (int n = 1; n <= 6; n++)
			{
				GameObject character = Picture("Character" + n, 0, 0, true, patient);
				GameObject body = Make("Character" + n + "Body", 0, 0, character);
				body.AddComponent<Animation>();
				bool oneShape = n == 1 || n == 5;
				// Characters 1 and 5 get six parts before the face, so the face becomes child 6 of
				// the body. The others have the face as child 0.
				for (int part = 0; oneShape && part < 6; part++)
					Make("Character" + n + "Part" + part, 0, 0, body);
				GameObject face = Make("Character" + n + "Face", 0, 0, body);
				face.AddComponent<SkinnedMeshRenderer>();
				gameplayCharacters.character[n - 1] = character;
				gameplayCharacters.SkinnedMeshRendererObject[n - 1] = face;
				// The index array runs parallel to character and SkinnedMeshRendererObject, with
				// one entry per character at n-1.
				gameplayCharacters.BlenedShapeIndex[n - 1] = oneShape ? 54 : 0;
				character.SetActive(false);
			}
			GameObject congratulation = Pop(Picture("CongratulationPopup", 0, 0, false));
			CharacterAnimInFinalScreen finalCharacters = congratulation.AddComponent<CharacterAnimInFinalScreen>();
			finalCharacters.Surgery1Character = new GameObject[6];
			for (int n = 1; n <= 6; n++)
			{
				finalCharacters.Surgery1Character[n - 1] = Picture("FinalCharacter" + n, 0, 0, true, congratulation);
				Picture("FinalEyes" + n, 0, 0, false, finalCharacters.Surgery1Character[n - 1]);
			}
			// Both surgeries share one array, so setting an entry for one also sets it for the
			// other.
			finalCharacters.Surgery2Character = finalCharacters.Surgery1Character;
			GameObject demo = Make("BlendShapeFace", 0, 0, patient);
			demo.AddComponent<SkinnedMeshRenderer>();
			demo.AddComponent<BlendShapeExample>();

			// The surgery screen, hidden until the surgery popup is clicked.
			GameObject surgery = Make("SurgeryScreen", 0, 0);
			tools.SurgeryScreen = surgery;
			GameObject third = Make("ThirdScreen", 0, 0, surgery);
			tools.ThirdScreen = third;
			Spot("dropperColl", -150, 300, third);
			Picture("drop", 8, 146, false, third);
			GameObject dropper = Tool("dropper", 450, -440, third);
			Wire(dropper).down = () => tools.dropperPointerDown(Rect("dropper"));
			Picture("dropperbottleOpen", 450, -440, false, third);
			Picture("BoneTreatmentBg", 0, 0, true, third);
			GameObject trayItems = Make("trayItems", 0, 0, surgery);
			string[] trayTools = { "trayCotton", "trayKnife", "trayScissor1", "trayScissor2", "trayCamera", "Tool1clamp", "dropperTray" };
			float[] trayX = { -252, -92, 20, 140, 247, 350, 450 };
			for (int i = 0; i < trayTools.Length; i++)
			{
				// The seven tray tools sit at y -440, at the x from trayX with the same index.
				Picture(trayTools[i], trayX[i], -440, true, trayItems);
				DragWith(tools, trayTools[i]);
			}
			Find("trayKnife").AddComponent<BoxCollider2D>();
			Find("trayScissor2").tag = "NotMove";
			Slide(Picture("needle", 0, -600, true, surgery), new Vector3(0, -600), new Vector3(0, -428));
			DragWith(tools, "needle");
			Spot("cut", -300, 300, surgery).AddComponent<Image>();
			// A y scale of 0 leaves the cut flat until something scales it.
			Find("cut").transform.localScale = new Vector3(0.33f, 0, 1);
			Picture("scissor1", 20, -300, false, surgery);
			Picture("scissor2", 140, -300, false, surgery);
			TweenPosition surgeryHint = Slide(Picture("ToolHintSurgery", 0, -319, true, surgery), new Vector3(0, -319), new Vector3(0, -294));
			surgeryHint.style = UITweener.Style.PingPong;
			surgeryHint.enabled = true;
			foreach (string name in new[] { "pointHand", "hintKnife", "AppliedHint", "circleHint", "ToolHint2" })
				Picture(name, 0, -350, false, surgery);
			// The screen is deactivated only after every lookup of its children above.
			surgery.SetActive(false);

			foreach (GameObject item in Engine.Objects)
				if (item.GetComponent<collisionDetect>() != null)
					item.GetComponent<collisionDetect>().particlesEmit = particles;
		}

		static GameObject Begin()
		{
			wiring.Clear();
			// Clearing canvas first makes Make place the new Canvas at the root, not under the
			// previous scene's canvas.
			canvas = null;
			canvas = Make("Canvas", 0, 0);
			return canvas;
		}

		static GameObject Make(string name, float x, float y, GameObject parent = null)
		{
			GameObject made = new GameObject(name);
			// An explicit parent wins, then the current canvas; an object is a root only when
			// neither exists.
			if (parent != null || canvas != null)
				made.transform.parent = (parent ?? canvas).transform;
			made.transform.localPosition = new Vector3(x, y, 0);
			return made;
		}

		/// <summary>A root object, which DontDestroySound can keep across scene loads.</summary>
		static GameObject Persistent(string name)
		{
			// Bypasses Make, so the object stays a root even while a canvas is set.
			GameObject made = new GameObject(name);
			made.AddComponent<DontDestroySound>();
			return made;
		}

		static GameObject Picture(string name, float x, float y, bool shown, GameObject parent = null)
		{
			GameObject made = Make(name, x, y, parent);
			// The enabled state matters to Session, which turns input away from an object whose
			// Image is disabled.
			made.AddComponent<Image>().enabled = shown;
			return made;
		}

		static Wiring Button(string name, float x, float y)
		{
			GameObject made = Picture(name, x, y, true);
			made.AddComponent<Button>();
			return Wire(made);
		}

		/// <summary>A tool that follows the pointer: hidden until dragged, with a collider.</summary>
		static GameObject Tool(string name, float x, float y, GameObject parent = null)
		{
			// Built hidden at its resting place; the drag handlers on its button show it and move
			// it.
			GameObject made = Picture(name, x, y, false, parent);
			made.AddComponent<BoxCollider2D>();
			return made;
		}

		/// <summary>A spot that a tool is dropped on: a collider and collisionDetect.</summary>
		static GameObject Spot(string name, float x, float y, GameObject parent = null)
		{
			GameObject made = Make(name, x, y, parent);
			// No Image, so Session never counts a spot as hidden unless the caller adds one.
			made.AddComponent<BoxCollider2D>();
			made.AddComponent<collisionDetect>();
			return made;
		}

		static void DragWith(TouchTools tools, string name)
		{
			// The object is found now and must already be built. Its RectTransform is fetched anew
			// on every event.
			Wiring handlers = Wire(Find(name));
			handlers.begin = () => tools.BeginDrag(Rect(name));
			handlers.drag = () => tools.Drag(Rect(name));
			handlers.end = () => tools.EndDrag(Rect(name));
		}

		static TweenPosition Slide(GameObject target, Vector3 from, Vector3 to)
		{
			TweenPosition tween = target.AddComponent<TweenPosition>();
			tween.from = from;
			tween.to = to;
			tween.enabled = false;
			// The from point replaces the position given to Make. The tween stays disabled until
			// the caller enables it.
			target.transform.localPosition = from;
			return tween;
		}

		static GameObject Pop(GameObject target)
		{
			TweenScale tween = target.AddComponent<TweenScale>();
			// The tween scales up from zero. Its to value is left unset, and it stays off until a
			// script enables it.
			tween.from = new Vector3(0, 0, 1);
			tween.enabled = false;
			return target;
		}

		static Wiring Wire(GameObject target)
		{
			Wiring handlers;
			// Get or create, so Button, DragWith and later Wire calls on one object all fill the
			// same Wiring.
			if (!wiring.TryGetValue(target, out handlers))
				wiring[target] = handlers = new Wiring();
			return handlers;
		}

		static GameObject Find(string name)
		{
			return Engine.FindAny(name);
		}

		static RectTransform Rect(string name)
		{
			// The named object must exist and its transform must be a RectTransform; otherwise the
			// cast throws when the handler runs.
			return (RectTransform)Find(name).transform;
		}
	}
}
