/*
 * Runs one UI treatment scene. Start sets the music state from PlayerPrefs, picks a random surgery
 * number and then chooses this play's disease props. UI event hooks pass a RectTransform into the
 * handlers. For one gesture, BeginDrag picks the tool object and stores it in imageToMove, Drag
 * moves it with the pointer or advances a cut or plunger, and EndDrag hides it, restores the
 * button sprite and clears imageToMove. Progress lives in StaticVariables and in PlayerPrefs
 * counters that advance on each pass, so each play shows the next variant. A "NotMove" tag locks
 * an element, and later stages unlock elements by setting their tag to "Untagged".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TouchTools : MonoBehaviour {

	/// <summary>
	/// The object moved during the current drag. BeginDrag sets it, Drag moves it and EndDrag sets
	/// it back to null, so it is null between gestures. Drag's first branch relies on that null.
	/// </summary>
	GameObject imageToMove;
	/// <summary>
	/// Pointer position from the previous knife or injection drag event. A lower current y counts
	/// as a downward stroke. Drag and injectionFillingDrag share this field.
	/// </summary>
	private Vector2 lastTouchPosition;
	/// <summary>
	/// Looked up by object name in Start. The handlers play clips on it by numeric index.
	/// </summary>
	private SoundEffectPlay soundEffects;
	/// <summary>
	/// Counts every BugPointerDown call, whichever element was tapped. BugFinish is scheduled when
	/// the count reaches 3.
	/// </summary>
	private int bugPressed;
	/// <summary>
	/// Set together with scheduling BugFinish, so the bug completion starts only once.
	/// </summary>
	private bool bugTouch;
	/// <summary>
	/// Scene object that SurgeryScreenVisible activates.
	/// </summary>
	public GameObject SurgeryScreen;
	/// <summary>
	/// Drops released by the dropper, capped at 3 in dropperPointerDown. dropperAnimFinished ends
	/// the dropper stage when it reaches 3.
	/// </summary>
	private int dropperCount;
	/// <summary>
	/// Deactivated when the third drop finishes.
	/// </summary>
	public GameObject ThirdScreen;
	/// <summary>
	/// True while no button-bounce TweenScale is waiting to be removed. EndDrag clears it when it
	/// adds a bounce, and ButtonTweenDestroy sets it back after 0.3 seconds. While it is false,
	/// other EndDrag calls skip their bounce.
	/// </summary>
	private bool tweenDestroy=true;
	/// <summary>
	/// False while a blanket tween is running, so blanket taps are ignored until
	/// BlanketAnimComplete runs.
	/// </summary>
	private bool BlanketTouchEnable=true;
	/// <summary>
	/// True when the settings buttons are retracted, so the next click slides them out. False when
	/// they are out.
	/// </summary>
	private bool settingClick=true;
	// Use this for initialization
	void Start () {

		// Found once here. Every handler that plays a sound depends on this lookup having
		// succeeded.
		soundEffects = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();

		// "Music" 0 means on and 1 means off. A missing key reads as 0, so a first run plays
		// music. Any other stored value matches neither branch, and the music and icon are left
		// unchanged.
		if (PlayerPrefs.GetInt ("Music") == 0) {
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("SoundButton").gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite>("UI/sound_on");
		} else if (PlayerPrefs.GetInt ("Music") == 1) {
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Pause ();
			GameObject.Find ("SoundButton").gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite>("UI/sound_off");
		}

		// The integer overload of Random.Range excludes its upper bound, so SurgeryNumber is 1 or
		// 2. That number selects the colliders, the bandage and the skeleton sprite used later.
		StaticVariables.SurgeryNumber=Random.Range (1,3);
		print ("Surgery No: "+StaticVariables.SurgeryNumber);
		// Invoked by method name after 0.1 seconds. Renaming RandomDiseases without changing this
		// string would silently stop it from running.
		Invoke ("RandomDiseases",0.1f);
	}
	/// <summary>
	/// Enables the skeleton and bandage colliders for the surgery number: 1 picks the "...Coll1"
	/// pair and any other value the "...Coll2" pair. It then reads the "RandomDisease" counter,
	/// shows one of three sets of four tweezer props, and gives all four brokenPiece images the
	/// matching sprite. The counter advances 0→1→2→0 on every call. For example, a stored 1 shows
	/// the nail set and stores 2, so the next scene shows sticks.
	/// </summary>
	void RandomDiseases(){
		if(StaticVariables.SurgeryNumber==1){
			GameObject.Find ("SkeletonColl1").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("bandageColl1").GetComponent<BoxCollider2D> ().enabled = true;
		}
		else{
			GameObject.Find ("SkeletonColl2").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("bandageColl2").GetComponent<BoxCollider2D> ().enabled = true;
		}
		// Each branch writes the next counter value before showing its props. A stored value
		// outside 0–2 matches no branch: no props appear and the counter never advances.
		if (PlayerPrefs.GetInt ("RandomDisease") == 0) {

			PlayerPrefs.SetInt ("RandomDisease", 1);

			GameObject.Find ("tweezerGlass1").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezerGlass2").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezerGlass3").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezerGlass4").GetComponent<Image> ().enabled = true;

			GameObject.Find ("brokenPiece1").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/broken-glass");
			GameObject.Find ("brokenPiece2").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/broken-glass");
			GameObject.Find ("brokenPiece3").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/broken-glass");
			GameObject.Find ("brokenPiece4").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/broken-glass");

		} else if (PlayerPrefs.GetInt ("RandomDisease") == 1) {

			PlayerPrefs.SetInt ("RandomDisease", 2);

			GameObject.Find ("tweezernail1").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezernail2").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezernail3").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezernail4").GetComponent<Image> ().enabled = true;

			GameObject.Find ("brokenPiece1").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/nail");
			GameObject.Find ("brokenPiece2").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/nail");
			GameObject.Find ("brokenPiece3").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/nail");
			GameObject.Find ("brokenPiece4").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/nail");
		} else if (PlayerPrefs.GetInt ("RandomDisease") == 2) {

			PlayerPrefs.SetInt ("RandomDisease", 0);

			GameObject.Find ("tweezerStick1").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezerStick2").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezerStick3").GetComponent<Image> ().enabled = true;
			GameObject.Find ("tweezerStick4").GetComponent<Image> ().enabled = true;

			GameObject.Find ("brokenPiece1").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/stick");
			GameObject.Find ("brokenPiece2").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/stick");
			GameObject.Find ("brokenPiece3").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/stick");
			GameObject.Find ("brokenPiece4").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/stick");
		}
	}
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Enables the Image on the object named "NextGamePlay2".
	/// </summary>
	void NextButtonActive(){
		GameObject.Find ("NextGamePlay2").GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// Start of a drag on a tool button or tray item. Unless the element is tagged NotMove, it sets
	/// blend shape weights on the selected character: characters 1 and 5 use shape 50 on child 6,
	/// and characters 2, 3, 4 and 6 use shapes 6–15 on child 0. Any other CharacterSelect value
	/// changes nothing. EndDrag and InjectionMoveBack set the same indices back to 0. The name
	/// branches below then choose imageToMove.
	/// </summary>
	public void BeginDrag(RectTransform image )
	{
		if (image.gameObject.tag != "NotMove") {
			if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5) {
				// The path is Character{n} → first child → seventh child, so the model hierarchy
				// order must stay as it is.
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (6).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (50, 100.0f);
			}else if(StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6){
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (6, 100.0f);
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (7, 100.0f);
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (8, 60.0f);
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (9, 60.0f);
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (12, 40.0f);
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (13, 40.0f);
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (14, 100.0f);
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (15, 100.0f);
			}
		}
		print (image.name);

		// If the blanket is in its forward position, starting any drag plays it back in reverse.
		// It also locks blanket taps until the tween's finish callback runs, matching the reverse
		// branch of BlanketPointerDown.
		if (StaticVariables.BlanketForwardMove) {
			GameObject.Find ("blanket").GetComponent<TweenPosition> ().PlayReverse ();
			GameObject.Find ("blanket").GetComponent<TweenPosition> ().AddOnFinished (BlanketAnimComplete);
			BlanketTouchEnable = false;
			StaticVariables.BlanketForwardMove = false;
		}
		// Button branches share one pattern. Each shows the tool image and calls SetAsLastSibling
		// so the tool draws above its siblings. It then swaps the button to the empty sprite,
		// which EndDrag swaps back. Every condition repeats the NotMove test, so a locked button
		// selects nothing and imageToMove stays null.
		if (image.name == "OxygenButton" && image.gameObject.tag != "NotMove") {

			imageToMove = GameObject.Find ("oxygen");
			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.transform.SetAsLastSibling ();

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		} else if (image.name == "TweezerButton" && image.gameObject.tag != "NotMove") {

			// Buttons that show ToolHint each load their own numbered hint: tweezer 1, cotton 2,
			// saniplast 3, spray 4, injection 5. EndDrag hides ToolHint for the same buttons.
			imageToMove = GameObject.Find ("tweezer");
			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.transform.SetAsLastSibling ();
			GameObject.Find ("ToolHint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/1");
			GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = true;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		}else if (image.name == "CottonButton" && image.gameObject.tag != "NotMove") {

			imageToMove = GameObject.Find ("Cotton");
			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.transform.SetAsLastSibling ();
			GameObject.Find ("ToolHint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/2");
			GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = true;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		}else if (image.name == "SaniplastButton" && image.gameObject.tag != "NotMove") {

			imageToMove = GameObject.Find ("SaniPlast");
			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.transform.SetAsLastSibling ();
			GameObject.Find ("ToolHint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/3");
			GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = true;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		}else if (image.name == "SprayButton" && image.gameObject.tag != "NotMove") {

			imageToMove = GameObject.Find ("spray");
			// The isPlaying test keeps repeated drag starts from restarting the clip. EndDrag
			// stops both this sound and the particle system on the spray's first child.
			if (!GameObject.Find ("SprayEffect").GetComponent<AudioSource> ().isPlaying)
				GameObject.Find ("SprayEffect").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("ToolHint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/4");
			GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = true;
			imageToMove.transform.GetChild (0).GetComponent<ParticleSystem> ().Play ();
			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.transform.SetAsLastSibling ();
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		}else if (image.name == "InjectionButton" && image.gameObject.tag != "NotMove") {
			GameObject.Find ("ToolHint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/5");
			GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = true;
			// The Injection root's own Image is not enabled here. Only its first three children
			// are shown, and EndDrag hides those same three.
			imageToMove= GameObject.Find("Injection");
			imageToMove.transform.GetChild (0).GetComponent<Image> ().enabled = true;
			imageToMove.transform.GetChild (1).GetComponent<Image> ().enabled = true;
			imageToMove.transform.GetChild (2).GetComponent<Image> ().enabled = true;

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		}else if (image.name == "XrayButton" && image.gameObject.tag != "NotMove") {
			// The X-ray shows its root image, the Image on child 0 and the whole child 1 object.
			// The skeleton sprite name ends with the surgery number, so SurgeryNumber 2 loads
			// "GamePlay1/skeleton_image2".
			imageToMove = GameObject.Find ("XrayScreen");
			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.transform.GetChild (0).GetComponent<Image> ().enabled = true;
			imageToMove.transform.GetChild (1).gameObject.SetActive (true);
			GameObject.Find ("Skeleton").GetComponent<Image> ().sprite=Resources.Load<Sprite>("GamePlay1/skeleton_image"+StaticVariables.SurgeryNumber);
			imageToMove.transform.SetAsLastSibling ();

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		}else if (image.name == "BandageButton" && image.gameObject.tag != "NotMove") {

			// Chooses the bandage object for the surgery number. For any value other than 1 or 2
			// neither branch assigns, and imageToMove keeps its previous value.
			if (StaticVariables.SurgeryNumber == 1) {
				imageToMove = GameObject.Find ("bandage1");
			} else if (StaticVariables.SurgeryNumber == 2) {
				imageToMove = GameObject.Find ("bandage2");
			}

			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.transform.SetAsLastSibling ();

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		}else if (image.name == "HeartBeatButton" && image.gameObject.tag != "NotMove") {

			imageToMove = GameObject.Find ("Sthethoscope");
			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.transform.SetAsLastSibling ();

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		}else if (image.name == "BpButton" && image.gameObject.tag != "NotMove") {
			imageToMove = GameObject.Find ("BpTool");
			imageToMove.GetComponent<Image> ().enabled = true;
			// The BP tool also shows the Text on its child 1, which EndDrag hides again.
			imageToMove.transform.GetChild (1).GetComponent<Text>().enabled=true;
			imageToMove.transform.SetAsLastSibling ();

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		}else if (image.name == "ShockedtButton" && image.gameObject.tag != "NotMove") {

			imageToMove = GameObject.Find ("ElectricShock");
			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.transform.SetAsLastSibling ();

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		}else if (image.name == "HeadShockedtButton" && image.gameObject.tag != "NotMove") {

			imageToMove = GameObject.Find ("BrainShock");
			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.transform.SetAsLastSibling ();

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		}else if (image.name == "ThroatButton" && image.gameObject.tag != "NotMove") {

			imageToMove = GameObject.Find ("ThroatTool");
			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.transform.SetAsLastSibling ();

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		}else if (image.name == "LungsButton" && image.gameObject.tag != "NotMove") {

			imageToMove = GameObject.Find ("LungsTool");
			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.transform.SetAsLastSibling ();

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		}else if (image.name == "StomachButton" && image.gameObject.tag != "NotMove") {

			imageToMove = GameObject.Find ("StomachTool");
			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.transform.SetAsLastSibling ();

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		}else if (image.name == "SyrupButton" && image.gameObject.tag != "NotMove") {

			imageToMove = GameObject.Find ("Spoon");
			imageToMove.GetComponent<Image> ().enabled = true;
			// The syrup spoon also shows the Image on its first child, and EndDrag hides both.
			imageToMove.transform.GetChild (0).GetComponent<Image>().enabled=true;
			imageToMove.transform.SetAsLastSibling ();

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-empty");

		}else if (image.name == "trayCotton" && image.gameObject.tag != "NotMove") {
			// Tray items from here on are dragged themselves: cotton, knife, camera, needle and
			// clamp. EndDrag snaps cotton, knife, camera and needle back to fixed anchored
			// positions.
			imageToMove = image.transform.gameObject;
			imageToMove.transform.SetAsLastSibling ();
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = false;
			GameObject.Find ("pointHand").GetComponent<Image> ().enabled = true;
		}else if (image.name == "trayKnife" && image.gameObject.tag != "NotMove") {
			imageToMove = image.transform.gameObject;
			imageToMove.transform.SetAsLastSibling ();
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = false;
			GameObject.Find ("hintKnife").GetComponent<Image> ().enabled = true;
		}else if (image.name == "trayScissor1" && image.gameObject.tag != "NotMove") {
			// Each scissor swaps images: the tray image is hidden and a separate scissor object is
			// dragged. EndDrag reverses the swap, and MoveBack can reverse it too after a delay.
			image.GetComponent<Image> ().enabled = false;
			imageToMove = GameObject.Find ("scissor1");
			imageToMove.transform.SetAsLastSibling ();
			imageToMove.transform.gameObject.GetComponent<Image> ().enabled = true;
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = false;
			GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = true;
		}else if (image.name == "trayScissor2" && image.gameObject.tag != "NotMove") {
			image.GetComponent<Image> ().enabled = false;
			imageToMove = GameObject.Find ("scissor2");
			imageToMove.transform.SetAsLastSibling ();
			imageToMove.transform.gameObject.GetComponent<Image> ().enabled = true;
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = false;
			GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = true;
		}else if (image.name == "trayCamera" && image.gameObject.tag != "NotMove") {
			imageToMove = image.transform.gameObject;
			imageToMove.transform.SetAsLastSibling ();
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = false;
			GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = true;
		}else if (image.name == "needle" && image.gameObject.tag != "NotMove") {
			
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = false;
			imageToMove = image.transform.gameObject;
			imageToMove.transform.SetAsLastSibling ();
			GameObject.Find ("circleHint").GetComponent<Image> ().enabled = true;

		} else if (image.name == "Tool1clamp" && image.gameObject.tag != "NotMove"){
			imageToMove = image.gameObject;
			imageToMove.transform.SetAsLastSibling ();
			GameObject.Find ("ToolHint2").GetComponent<Image> ().enabled = false;

		}else if (image.name == "dropperTray" && image.gameObject.tag != "NotMove"){
			// The dragged object is the separate "dropper" while the tray image is hidden and the
			// open-bottle image is shown. EndDrag undoes this, and dropperTray is the one name
			// EndDrag never bounces.
			imageToMove = GameObject.Find("dropper");

			GameObject.Find ("dropperbottleOpen").GetComponent<Image> ().enabled = true;

			image.GetComponent<Image> ().enabled = false;
			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.transform.SetAsLastSibling ();

			GameObject.Find ("ToolHint2").GetComponent<Image> ().enabled = false;

		}
	}
	/// <summary>
	/// Called for each pointer move of a drag. In the first case it does not move the dragged
	/// element; it moves imageToMove, which for a button is the separate tool object.
	/// ScreenToWorldPoint with z 10 places the pointer 10 units in front of the main camera.
	/// </summary>
	public void Drag(RectTransform image)
	{
		if (imageToMove && image.name != "trayKnife" && image.gameObject.tag != "NotMove") {
			imageToMove.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x,Input.mousePosition.y,10f));

		
		} else if (image.name == "tweezer2" && image.gameObject.tag != "NotMove") {

			image.transform.parent.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x,Input.mousePosition.y,10f));
			image.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x,Input.mousePosition.y,10f));

		} else if (image.name == "trayKnife") {


			if (image.gameObject.tag != "NotMove") {
				imageToMove.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10f));
			} else if (StaticVariables.knifeBool) {

				// Each downward event moves the knife 3.15 local units down and grows the "cut"
				// y-scale by 0.0062, for as long as that scale is below 1. Starting from a scale
				// of 0, 161 steps give about 0.998, so the 162nd reaches 1 after the knife has
				// dropped about 510 units.
				if ((Input.mousePosition.y < lastTouchPosition.y) && (GameObject.Find ("cut").transform.localScale.y) < 1f) {
					image.transform.localPosition = new Vector3 (image.transform.localPosition.x, image.transform.localPosition.y - 3.15f, 0);
					GameObject.Find ("cut").transform.localScale = new Vector3 (0.33f,GameObject.Find ("cut").transform.localScale.y+0.0062f, 1);

					GameObject.Find ("hintKnife").GetComponent<Image> ().enabled = false;
				} else if((GameObject.Find ("cut").transform.localScale.y)>=1){
					image.gameObject.tag="NotMove";
					StartCoroutine ("MoveBack", image.gameObject);
					iTween.MoveTo (image.gameObject, iTween.Hash ("position", new Vector3 (-92,-439,0), "time", 1, "islocal",true, "delay", 0.1));
					GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = false;
					GameObject.Find ("ToolHintSurgery").transform.localPosition = new Vector3 (75, -294,0);
					GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().from = new Vector3 (75,-319,0);
					GameObject.Find ("ToolHintSurgery").GetComponent<TweenPosition> ().to = new Vector3 (75,-294,0);
					GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = true;
				}
			}
			// Updated only for knife events, so the first knife event compares against whatever
			// position was stored last, possibly by injectionFillingDrag.
			lastTouchPosition = Input.mousePosition;
		}
	}
	/// <summary>
	/// Started by method name after the knife cut. After 0.5 seconds it acts on the object's name.
	/// The knife unlocks trayScissor2 by clearing its tag. Either scissor hides the dragged scissor
	/// and shows its tray image again. Any other name does nothing.
	/// </summary>
	IEnumerator MoveBack(GameObject gObject){
		yield return new WaitForSeconds (0.5f);
		if (gObject.name == "trayKnife") {
			GameObject.Find ("trayScissor2").tag = "Untagged";
		} else if (gObject.name == "scissor2") {
			gObject.gameObject.GetComponent<Image> ().enabled = false;
			GameObject.Find ("trayScissor2").GetComponent<Image> ().enabled = true;
		} else if (gObject.name == "scissor1") {
			gObject.gameObject.GetComponent<Image> ().enabled = false;
			GameObject.Find ("trayScissor1").GetComponent<Image> ().enabled = true;
		}
	}
	/// <summary>
	/// Drives the plunger while StaticVariables.InjectionFillingReady is true. Each downward
	/// pointer event lowers the element by 1 local unit while its y is above -140. For example,
	/// from y = -100 it takes 40 downward events.
	/// </summary>
	public void injectionFillingDrag(RectTransform image)
	{
		if(StaticVariables.InjectionFillingReady){
			if (image.transform.localPosition.y > -140) {
				if ((Input.mousePosition.y < lastTouchPosition.y)) {
					image.transform.localPosition = new Vector2(image.transform.localPosition.x,image.transform.localPosition.y-1);
					if (!GameObject.Find ("InjectionInsert").GetComponent<AudioSource> ().isPlaying)
						GameObject.Find ("InjectionInsert").GetComponent<AudioSource> ().Play ();
					// This block runs only on the event that reaches -140, because the outer y >
					// -140 test blocks every later event. Only one TweenPosition is therefore
					// added to the parent. It moves the parent to (-268,-395) in 0.3 seconds and
					// then calls InjectionMoveBack.
					if (image.transform.localPosition.y <= -140) {
						// The star particles are placed at pimple1's local position, played, and
						// then pimple1 is hidden.
						GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition=GameObject.Find ("pimple1").transform.localPosition;
						GameObject.Find ("StarParticles").GetComponent<ParticleSystem>().Play();
						GameObject.Find ("pimple1").GetComponent<Image> ().enabled = false;
						image.transform.parent.gameObject.AddComponent<TweenPosition> ();
						image.transform.parent.gameObject.GetComponent<TweenPosition> ().from = image.transform.parent.localPosition;
						image.transform.parent.gameObject.GetComponent<TweenPosition> ().to = new Vector2 (-268, -395);
						image.transform.parent.gameObject.GetComponent<TweenPosition> ().duration = 0.3f;
						image.transform.parent.gameObject.GetComponent<TweenPosition> ().enabled = true;
						image.transform.parent.gameObject.GetComponent<TweenPosition> ().AddOnFinished (InjectionMoveBack);

					}
				}
			}
		}
		// Stored even when filling is not ready, so the first comparison after readiness uses the
		// latest pointer position.
		lastTouchPosition = Input.mousePosition;
	}
	/// <summary>
	/// Finish callback of the injection tween; it closes the injection stage. It clears the ready
	/// flag, deactivates Injection and reveals the star6 reward. It restores and bounces the
	/// injection button, swaps EmptyBtn for NextButton, and resets the character blend shapes that
	/// BeginDrag set. Finally it clears XrayButton's tag, which unlocks X-ray drags.
	/// </summary>
	void InjectionMoveBack(){
		StaticVariables.InjectionFillingReady = false;
		// Once this object is inactive, GameObject.Find no longer returns it.
		GameObject.Find ("Injection").SetActive (false);
		GameObject.Find ("star6").GetComponent<Image> ().enabled=true;
		GameObject.Find ("star6").GetComponent<TweenScale> ().enabled = true;

		GameObject.Find ("InjectionButton").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-injection");

		// Same bounce as in EndDrag: scale 0.73 to 0.93 over 0.3 seconds. ButtonTweenDestroy
		// removes the component afterwards and sets tweenDestroy to true.
		GameObject.Find ("InjectionButton").gameObject.AddComponent<TweenScale> ();
		GameObject.Find ("InjectionButton").GetComponent<TweenScale> ().from = new Vector2 (0.73f, 0.73f);
		GameObject.Find ("InjectionButton").GetComponent<TweenScale> ().to = new Vector2 (0.93f, 0.93f);
		GameObject.Find ("InjectionButton").GetComponent<TweenScale> ().duration = 0.3f;
		GameObject.Find ("InjectionButton").GetComponent<TweenScale> ().enabled = true;
		StartCoroutine("ButtonTweenDestroy",GameObject.Find ("InjectionButton"));

		GameObject.Find ("EmptyBtn").GetComponent<Image> ().enabled=false;
		GameObject.Find ("NextButton").GetComponent<Image> ().enabled=true;



		if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5) {
			GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (6).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (50, 0f);
		}else if(StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6){
			GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (6, 0f);
			GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (7, 0f);
			GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (8, 0f);
			GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (9, 0f);
			GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (12, 0f);
			GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (13, 0f);
			GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (14, 0f);
			GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (15, 0f);
		}

		GameObject.Find ("XrayButton").tag="Untagged";
	}
	/// <summary>
	/// End of a drag; it reverses BeginDrag for the same element name. Most branches dereference
	/// imageToMove, so they assume BeginDrag ran for this element and set it. Blend shapes return
	/// to 0, the button bounces if no other bounce is pending, and each name restores its sprite or
	/// snaps its tray position. imageToMove is then cleared.
	/// </summary>
	public void EndDrag(RectTransform image )
	{
		print ("End Name"+image.name);

		if (image.gameObject.tag != "NotMove") {
			if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5) {
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (6).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (50, 0f);
			}else if(StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6){
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (6, 0f);
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (7, 0f);
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (8, 0f);
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (9, 0f);
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (12, 0f);
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (13, 0f);
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (14, 0f);
				GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (15, 0f);
			}
		}
		// tweenDestroy is shared by all buttons, so only one bounce runs at a time. An EndDrag
		// within 0.3 seconds of another gets no bounce. The 0.3-second removal matches the
		// 0.3-second tween.
		if (image.gameObject.tag != "NotMove" && tweenDestroy && image.name!="dropperTray") {
			tweenDestroy = false;
			image.gameObject.AddComponent<TweenScale> ();
			image.GetComponent<TweenScale> ().from = new Vector2 (0.73f, 0.73f);
			image.GetComponent<TweenScale> ().to = new Vector2 (0.93f, 0.93f);
			image.GetComponent<TweenScale> ().duration = 0.3f;
			image.GetComponent<TweenScale> ().enabled = true;
			StartCoroutine ("ButtonTweenDestroy", image.gameObject);
		}
		if (image.name == "OxygenButton" && image.gameObject.tag != "NotMove") {

			// Each button branch hides its tool and loads the button's own resting sprite. Sprite
			// names differ per button and must match the assets under GamePlay1.
			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-oxygen");

		} else if (image.name == "TweezerButton" && image.gameObject.tag != "NotMove") {

			GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button--tweezer");
			// The TweenScale added just above, or the one still being removed. None is present
			// when another button's bounce kept this one from being added.
			if (image.GetComponent<TweenScale> () != null)
				image.GetComponent<TweenScale> ().PlayForward ();

		}else if (image.name == "CottonButton" && image.gameObject.tag != "NotMove") {
			GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-cotton");

		}else if (image.name == "SaniplastButton" && image.gameObject.tag != "NotMove") {
			GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-suniplast");

		}else if (image.name == "SprayButton" && image.gameObject.tag != "NotMove") {
			GameObject.Find ("SprayEffect").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-spray");
			imageToMove.transform.GetChild (0).GetComponent<ParticleSystem> ().Stop ();
		}else if (image.name == "InjectionButton" && image.gameObject.tag != "NotMove") {
			GameObject.Find ("ToolHint").GetComponent<Image> ().enabled = false;
			imageToMove.transform.GetChild (0).GetComponent<Image> ().enabled = false;
			imageToMove.transform.GetChild (1).GetComponent<Image> ().enabled = false;
			imageToMove.transform.GetChild (2).GetComponent<Image> ().enabled = false;

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-injection");

		}else if (image.name == "XrayButton" && image.gameObject.tag != "NotMove") {
			imageToMove.transform.GetChild (1).gameObject.SetActive (false);
			imageToMove.transform.GetChild (0).GetComponent<Image> ().enabled = false;
			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-x-ray");

		}else if (image.name == "BandageButton" && image.gameObject.tag != "NotMove") {
			
			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-bandage");

		}else if (image.name == "HeartBeatButton" && image.gameObject.tag != "NotMove") {

			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-stathescope");

		}else if (image.name == "BpButton" && image.gameObject.tag != "NotMove") {
			imageToMove.GetComponent<Image> ().enabled = false;
			imageToMove.transform.GetChild (1).GetComponent<Text> ().enabled = false;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/stathoscope_button");

		}else if (image.name == "ShockedtButton" && image.gameObject.tag != "NotMove") {

			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/Button-shocked");

		}else if (image.name == "HeadShockedtButton" && image.gameObject.tag != "NotMove") {

			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/schoked_2_button");

		}else if (image.name == "ThroatButton" && image.gameObject.tag != "NotMove") {

			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-thraot");

		}else if (image.name == "LungsButton" && image.gameObject.tag != "NotMove") {

			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-lungs");

		}else if (image.name == "StomachButton" && image.gameObject.tag != "NotMove") {

			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-stomach");

		}else if (image.name == "SyrupButton" && image.gameObject.tag != "NotMove") {

			imageToMove.GetComponent<Image> ().enabled = false;
			imageToMove.transform.GetChild (0).GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-syrup");

		}else if (image.name == "trayCotton" && image.gameObject.tag != "NotMove") {
			// Tray items snap back to fixed anchored positions: cotton (-252,-445), knife
			// (-92,-440), camera (247,-440), needle (0,-428). ToolHintSurgery is shown again.
			image.GetComponent<RectTransform>().anchoredPosition=new Vector2(-252, -445);
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = true;
			GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = false;
		}else if (image.name == "trayKnife" && image.gameObject.tag != "NotMove") {
			image.GetComponent<RectTransform>().anchoredPosition=new Vector2(-92, -440);
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = true;
			GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = false;
		}else if (image.name == "trayScissor1" && image.gameObject.tag != "NotMove") {
			// Hides the dragged scissor and shows the tray scissor again, undoing the swap from
			// BeginDrag.
			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().enabled = true;
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = true;
			GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = false;
		}else if (image.name == "trayScissor2" && image.gameObject.tag != "NotMove") {
			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().enabled = true;
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = true;
			GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = false;
		}else if (image.name == "trayCamera" && image.gameObject.tag != "NotMove") {
			image.GetComponent<RectTransform>().anchoredPosition=new Vector2(247, -440);
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = true;
			GameObject.Find ("AppliedHint").GetComponent<Image> ().enabled = false;
		}else if (image.name == "needle" && image.gameObject.tag != "NotMove") {
			GameObject.Find ("ToolHintSurgery").GetComponent<Image> ().enabled = true;
			image.GetComponent<RectTransform>().anchoredPosition=new Vector2(0, -428);
			GameObject.Find ("circleHint").GetComponent<Image> ().enabled = false;

		} else if (image.name == "dropperTray" && image.gameObject.tag != "NotMove") {
			// Hides the dropper and the open bottle and shows the tray dropper and ToolHint2
			// again. No bounce tween was added for this element.
			imageToMove.GetComponent<Image> ().enabled = false;
			image.GetComponent<Image> ().enabled = true;
			GameObject.Find ("dropperbottleOpen").GetComponent<Image> ().enabled = false;
			GameObject.Find ("ToolHint2").GetComponent<Image> ().enabled = true;

		}
		// Cleared so that pointer moves before the next BeginDrag cannot move a hidden tool
		// through Drag's first branch.
		imageToMove = null;
	}

	/// <summary>
	/// Started by method name after a bounce tween is added. After 0.3 seconds, the bounce
	/// duration, it destroys the first TweenScale on the object and allows bounces again. The next
	/// bounce can then add a fresh component.
	/// </summary>
	IEnumerator ButtonTweenDestroy(GameObject gobject){
		yield return new WaitForSeconds (0.3f);
		Destroy (gobject.GetComponent<TweenScale> ());
		tweenDestroy = true;
	}

	/// <summary>
	/// Toggles the blanket while no blanket tween is running. The forward branch plays the tapped
	/// element's tween, but the reverse branch uses the object named "blanket". Both act on one
	/// tween only when the tapped element is that object. StaticVariables.BlanketForwardMove
	/// records the position, and BeginDrag reads it too.
	/// </summary>
	public void BlanketPointerDown(RectTransform image){
		if (BlanketTouchEnable) {
			if (!StaticVariables.BlanketForwardMove) {
				image.GetComponent<TweenPosition> ().PlayForward ();
				// A finish callback is registered on each toggle. It unlocks taps through
				// BlanketAnimComplete.
				image.GetComponent<TweenPosition> ().AddOnFinished (BlanketAnimComplete);
				BlanketTouchEnable = false;
				StaticVariables.BlanketForwardMove = true;
			}else if (StaticVariables.BlanketForwardMove) {
				GameObject.Find ("blanket").GetComponent<TweenPosition> ().PlayReverse ();
				GameObject.Find ("blanket").GetComponent<TweenPosition> ().AddOnFinished (BlanketAnimComplete);
				BlanketTouchEnable = false;
				StaticVariables.BlanketForwardMove = false;
			}
		}
	}

	/// <summary>
	/// Finish callback of every blanket tween. It lets BlanketPointerDown respond again.
	/// </summary>
	void BlanketAnimComplete(){
		BlanketTouchEnable = true;
	}
	/// <summary>
	/// Tap on a bug. It hides the tapped image, shows its first child and plays clip 8. On the
	/// third call it puts the star particles at the origin and schedules BugFinish.
	/// </summary>
	public void BugPointerDown(RectTransform image){
		image.GetComponent<Image> ().enabled = false;
		image.transform.GetChild (0).GetComponent<Image> ().enabled = true;
		soundEffects.audioClipSound(8,0.0f);
		bugPressed++;
		if (bugPressed == 3 && !bugTouch) {
			bugTouch = true;
			GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition=new Vector2(0,0);
			GameObject.Find ("StarParticles").GetComponent<ParticleSystem>().Play();
			StartCoroutine ("BugFinish");
		}
	}

	/// <summary>
	/// Runs 2 seconds after the third bug tap. It reads InnerDiseaseCheck, which NextButtonTween
	/// has already advanced. Throat was shown when the value became 1, lungs when it became 2 and
	/// stomach when it became 0. For the matching stage it slides the screen back, shows its star,
	/// restores the button sprite and bounces the button.
	/// </summary>
	IEnumerator BugFinish(){
		print ("BugFinish");
		yield return new WaitForSeconds (2f);
		if (PlayerPrefs.GetInt ("InnerDiseaseCheck") == 1) {
			GameObject.Find ("ThroatTool").GetComponent<Image> ().enabled = false;
			GameObject.Find ("ThroatScreen").GetComponent<TweenPosition> ().PlayReverse ();
			GameObject.Find ("star11").GetComponent<Image> ().enabled = true;
			GameObject.Find ("star11").GetComponent<TweenScale> ().enabled = true;

			GameObject.Find ("ThroatButton").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-thraot");

			GameObject.Find ("ThroatButton").gameObject.AddComponent<TweenScale> ();
			GameObject.Find ("ThroatButton").GetComponent<TweenScale> ().from = new Vector2 (0.73f, 0.73f);
			GameObject.Find ("ThroatButton").GetComponent<TweenScale> ().to = new Vector2 (0.93f, 0.93f);
			GameObject.Find ("ThroatButton").GetComponent<TweenScale> ().duration = 0.3f;
			GameObject.Find ("ThroatButton").GetComponent<TweenScale> ().enabled = true;
			StartCoroutine ("ButtonTweenDestroy", GameObject.Find ("ThroatButton"));
		} else if (PlayerPrefs.GetInt ("InnerDiseaseCheck") == 2) {
			GameObject.Find ("LungsScreen").GetComponent<TweenPosition> ().PlayReverse ();
			GameObject.Find ("star11b").GetComponent<Image> ().enabled = true;
			GameObject.Find ("star11b").GetComponent<TweenScale> ().enabled = true;

			GameObject.Find ("LungsButton").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-lungs");

			GameObject.Find ("LungsButton").gameObject.AddComponent<TweenScale> ();
			GameObject.Find ("LungsButton").GetComponent<TweenScale> ().from = new Vector2 (0.73f, 0.73f);
			GameObject.Find ("LungsButton").GetComponent<TweenScale> ().to = new Vector2 (0.93f, 0.93f);
			GameObject.Find ("LungsButton").GetComponent<TweenScale> ().duration = 0.3f;
			GameObject.Find ("LungsButton").GetComponent<TweenScale> ().enabled = true;
			StartCoroutine ("ButtonTweenDestroy", GameObject.Find ("LungsButton"));
		} else if (PlayerPrefs.GetInt ("InnerDiseaseCheck") == 0) {
			GameObject.Find ("StomachScreen").GetComponent<TweenPosition> ().PlayReverse ();
			GameObject.Find ("star11c").GetComponent<Image> ().enabled = true;
			GameObject.Find ("star11c").GetComponent<TweenScale> ().enabled = true;

			GameObject.Find ("StomachButton").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("GamePlay1/button-stomach");

			GameObject.Find ("StomachButton").gameObject.AddComponent<TweenScale> ();
			GameObject.Find ("StomachButton").GetComponent<TweenScale> ().from = new Vector2 (0.73f, 0.73f);
			GameObject.Find ("StomachButton").GetComponent<TweenScale> ().to = new Vector2 (0.93f, 0.93f);
			GameObject.Find ("StomachButton").GetComponent<TweenScale> ().duration = 0.3f;
			GameObject.Find ("StomachButton").GetComponent<TweenScale> ().enabled = true;
			StartCoroutine ("ButtonTweenDestroy", GameObject.Find ("StomachButton"));
		}
			
		// After any branch, both collisionDetect components are removed and SyrupButton is
		// unlocked. HandHint is shown, and one more blend shape is reset (53 on child 6, or 35 on
		// child 0).
		Destroy (GameObject.Find ("ThroatColl").GetComponent<collisionDetect> ());
		Destroy (GameObject.Find ("LungsAndStomachColl").GetComponent<collisionDetect> ());
		GameObject.Find ("SyrupButton").tag="Untagged";
		GameObject.Find ("HandHint").GetComponent<Image> ().enabled = true;
		if (StaticVariables.CharacterSelect == 1 || StaticVariables.CharacterSelect == 5) {
			GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (6).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (53, 0f);
		}else if(StaticVariables.CharacterSelect == 2 || StaticVariables.CharacterSelect == 3 || StaticVariables.CharacterSelect == 4 || StaticVariables.CharacterSelect == 6){
			GameObject.Find ("Character" + StaticVariables.CharacterSelect).transform.GetChild (0).gameObject.transform.GetChild (0).GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (35, 0f);
		}
	}

	/// <summary>
	/// Plays clip 0 and disables the clicked button. It then reverses the six first-stage button
	/// tweens with staggered delays: injection at 0.2 seconds, then every 0.2 seconds up to oxygen
	/// at 1.2. Finally it starts NextButtonTween.
	/// </summary>
	public void NextButtonClick(RectTransform image)
	{
		soundEffects.audioClipSound(0,0.0f);
		image.GetComponent<Button> ().interactable = false;
		image.GetComponent<Image> ().enabled=false;
		GameObject.Find ("InjectionButton").GetComponent<TweenPosition> ().delay = 0.2f;
		GameObject.Find ("InjectionButton").GetComponent<TweenPosition> ().PlayReverse ();

		GameObject.Find ("SprayButton").GetComponent<TweenPosition> ().delay = 0.4f;
		GameObject.Find ("SprayButton").GetComponent<TweenPosition> ().PlayReverse ();

		GameObject.Find ("SaniplastButton").GetComponent<TweenPosition> ().delay = 0.6f;
		GameObject.Find ("SaniplastButton").GetComponent<TweenPosition> ().PlayReverse ();

		GameObject.Find ("CottonButton").GetComponent<TweenPosition> ().delay = 0.8f;
		GameObject.Find ("CottonButton").GetComponent<TweenPosition> ().PlayReverse ();

		GameObject.Find ("TweezerButton").GetComponent<TweenPosition> ().delay = 1f;
		GameObject.Find ("TweezerButton").GetComponent<TweenPosition> ().PlayReverse ();

		GameObject.Find ("OxygenButton").GetComponent<TweenPosition> ().delay = 1.2f;
		GameObject.Find ("OxygenButton").GetComponent<TweenPosition> ().PlayReverse ();
		StartCoroutine ("NextButtonTween");


	}
	/// <summary>
	/// After 1 second it brings in the second-stage buttons. X-ray, bandage and syrup always
	/// appear. One pair of heart tools and one inner-disease button are chosen by PlayerPrefs
	/// counters that advance on every call.
	/// </summary>
	IEnumerator NextButtonTween(){
		yield return new WaitForSeconds (1f);
		GameObject.Find ("XrayButton").GetComponent<TweenPosition> ().PlayForward ();
		GameObject.Find ("BandageButton").GetComponent<TweenPosition> ().PlayForward ();
		// HeartBeatCheck alternates between 0 and 1. A stored 0 shows HeartBeat and Shocked and
		// stores 1, which BloodPressureOkBtn reads to unlock ShockedtButton. Any other value shows
		// BP and HeadShocked and stores 0.
		if (PlayerPrefs.GetInt ("HeartBeatCheck") == 0) {
			GameObject.Find ("HeartBeatButton").GetComponent<TweenPosition> ().PlayForward ();
			GameObject.Find ("ShockedtButton").GetComponent<TweenPosition> ().PlayForward ();
			PlayerPrefs.SetInt ("HeartBeatCheck", 1);
		} else {
			GameObject.Find ("BpButton").GetComponent<TweenPosition> ().PlayForward ();
			GameObject.Find ("HeadShockedtButton").GetComponent<TweenPosition> ().PlayForward ();
			PlayerPrefs.SetInt ("HeartBeatCheck", 0);
		}
		// InnerDiseaseCheck cycles 0→1→2→0 and shows throat, lungs or stomach in turn. A value
		// outside 0–2 shows none of them and is never advanced.
		if (PlayerPrefs.GetInt ("InnerDiseaseCheck") == 0) {
			GameObject.Find ("ThroatButton").GetComponent<TweenPosition> ().PlayForward ();
			PlayerPrefs.SetInt ("InnerDiseaseCheck", 1);
		} else if (PlayerPrefs.GetInt ("InnerDiseaseCheck") == 1) {
			GameObject.Find ("LungsButton").GetComponent<TweenPosition> ().PlayForward ();
			PlayerPrefs.SetInt ("InnerDiseaseCheck", 2);
		} else if (PlayerPrefs.GetInt ("InnerDiseaseCheck") == 2) {
			GameObject.Find ("StomachButton").GetComponent<TweenPosition> ().PlayForward ();
			PlayerPrefs.SetInt ("InnerDiseaseCheck", 0);
		}

		GameObject.Find ("SyrupButton").GetComponent<TweenPosition> ().PlayForward ();

	}
	/// <summary>
	/// Plays clip 0, deactivates SurgeryPopup and activates SurgeryScreen. The popup is found by
	/// name, and that lookup succeeds only while the popup is active.
	/// </summary>
	public void SurgeryScreenVisible(){
		soundEffects.audioClipSound(0,0.0f);
		GameObject.Find ("SurgeryPopup").SetActive (false);
		SurgeryScreen.SetActive (true);


	}

	/// <summary>
	/// Releases one drop when StaticVariables.dropperCollide is true and fewer than 3 drops have
	/// fallen. Clearing the flag blocks further presses until this drop's tween ends. Each press
	/// adds a new TweenPosition from (8,146) to (8,-20), and dropperAnimFinished destroys it.
	/// </summary>
	public void dropperPointerDown(RectTransform image){
		print ("Drop Down");
		if (StaticVariables.dropperCollide && dropperCount < 3) {
			soundEffects.audioClipSound(14,0.0f);
			dropperCount++;
			StaticVariables.dropperCollide= false;
			GameObject.Find ("drop").GetComponent<Image> ().enabled = true;
			GameObject.Find ("drop").AddComponent<TweenPosition> ();
			GameObject.Find ("drop").GetComponent<TweenPosition> ().from = new Vector2 (8, 146);
			GameObject.Find ("drop").GetComponent<TweenPosition> ().to = new Vector2 (8, -20);
			GameObject.Find ("drop").GetComponent<TweenPosition> ().AddOnFinished (dropperAnimFinished);
			GameObject.Find ("drop").GetComponent<TweenPosition> ().PlayForward ();
		}

	}
	/// <summary>
	/// Finish callback of a drop. It re-arms dropperCollide, destroys the drop tween so the next
	/// press can add a fresh one, and hides the drop. After the third drop it hides the dropper and
	/// bottle, shows the tray dropper, closes ThirdScreen and the tray items, and starts the needle
	/// tween.
	/// </summary>
	void dropperAnimFinished(){
		StaticVariables.dropperCollide = true;
		Destroy (GameObject.Find ("drop").GetComponent<TweenPosition> ());
		GameObject.Find ("drop").GetComponent<Image> ().enabled = false;
		if (dropperCount == 3) {
			GameObject.Find ("dropper").GetComponent<Image> ().enabled = false;
			GameObject.Find ("dropperTray").GetComponent<Image> ().enabled = true;
			GameObject.Find ("dropperbottleOpen").GetComponent<Image> ().enabled = false;
			GameObject.Find ("BoneTreatmentBg").GetComponent<Image> ().enabled = false;
			ThirdScreen.SetActive (false);
			GameObject.Find ("trayItems").SetActive (false);
			GameObject.Find ("needle").GetComponent<TweenPosition> ().enabled = true;

		}
	}
	/// <summary>
	/// Plays clip 0 and disables the settings button until settigAnimFinish re-enables it. Opening
	/// slides Home in over 0.2 seconds and Sound after a 0.4-second delay. Closing slides Sound out
	/// after 0.2 seconds and Home after 0.4.
	/// </summary>
	public void settingBtnClick(){
		soundEffects.audioClipSound(0,0.0f);
		GameObject.Find ("SettingButton").GetComponent<Button>().interactable=false;
		if (settingClick) {
			settingClick = false;

			GameObject.Find ("HomeButton").AddComponent<TweenPosition> ();
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().from = new Vector2 (300, 450);
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().to = new Vector2 (300, 350);
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().duration = 0.2f;
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().enabled = true;

			GameObject.Find ("SoundButton").AddComponent<TweenPosition> ();
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().from = new Vector2 (300, 450);
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().to = new Vector2 (300, 250);
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().duration = 0.2f;
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().delay = 0.4f;
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().enabled = true;
			// The callback goes on the tween that ends last: Sound finishes at 0.6 seconds against
			// Home at 0.2. Closing puts it on Home, which finishes at 0.6 against Sound at 0.4.
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().AddOnFinished (settigAnimFinish);
		} else {
			settingClick = true;

			GameObject.Find ("HomeButton").AddComponent<TweenPosition> ();
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().from = new Vector2 (300, 350);
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().to = new Vector2 (300, 450);
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().AddOnFinished (settigAnimFinish);
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().duration = 0.2f;
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().delay = 0.4f;
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().enabled = true;

			GameObject.Find ("SoundButton").AddComponent<TweenPosition> ();
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().from = new Vector2 (300, 250);
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().to = new Vector2 (300, 450);
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().duration = 0.2f;
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().delay = 0.2f;
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().enabled = true;

		}
	}

	/// <summary>
	/// Plays clip 0 and closes BloodPressurePopup. HeartBeatCheck was already flipped by
	/// NextButtonTween, so 1 means the HeartBeat/Shocked pair is on screen and ShockedtButton is
	/// unlocked. Otherwise HeadShockedtButton is unlocked. HandHint is then shown.
	/// </summary>
	public void BloodPressureOkBtn(){
		soundEffects.audioClipSound(0,0.0f);
		GameObject.Find ("BloodPressurePopup").SetActive (false);
		if (PlayerPrefs.GetInt ("HeartBeatCheck") == 1) {
			GameObject.Find ("ShockedtButton").tag = "Untagged";
		} else {
			GameObject.Find ("HeadShockedtButton").tag = "Untagged";
		}

		GameObject.Find("HandHint").GetComponent<Image> ().enabled = true;
	}
	/// <summary>
	/// Runs when the settings slide ends. It re-enables the settings button and destroys both
	/// TweenPosition components so the next click can add new ones.
	/// </summary>
	public void settigAnimFinish(){
		GameObject.Find ("SettingButton").GetComponent<Button>().interactable=true;
		Destroy (GameObject.Find ("HomeButton").GetComponent<TweenPosition> ());
		Destroy (GameObject.Find ("SoundButton").GetComponent<TweenPosition> ());
	}
	/// <summary>
	/// Plays clip 0, then toggles background music and saves the new state in "Music" (0 on, 1
	/// off), the key Start reads. Any stored value other than 0 is treated as off and switches
	/// music on.
	/// </summary>
	public void musicButton(RectTransform image) {
		soundEffects.audioClipSound(0,0.0f);
		if (PlayerPrefs.GetInt ("Music") == 0) {
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Pause ();
			image.gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite>("UI/sound_off");
			PlayerPrefs.SetInt ("Music", 1);
		} else {
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Play ();
			image.gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite>("UI/sound_on");
			PlayerPrefs.SetInt ("Music", 0);
		}
	}
	/// <summary>
	/// Plays clip 0 and loads SelectionScene. It then resets StaticVariables, so values such as
	/// SurgeryNumber and the blanket flag do not carry over.
	/// </summary>
	public void HomeButtonClick(){
		soundEffects.audioClipSound(0,0.0f);
		Application.LoadLevel ("SelectionScene");
		StaticVariables.resetAllVariables ();

	}
}
