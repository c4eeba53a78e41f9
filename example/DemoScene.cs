/*
 * Builds the demo scene in code: Build creates each object through the helpers Obj, Add, Draw and
 * Pick, then stores it in the public fields of the game's components, so each component holds the
 * objects it is meant to work with. Every GameObject adds itself to SceneManager.objects from its
 * constructor, and Program.Main calls Build before SceneManager.Load. Obj sets whether an object
 * starts active, while Add always makes an active object at its parent's origin. Several steps
 * read a field set earlier in Build, so the order of assignments matters.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// One small scene, built in code in place of a Unity scene file: every object that the scripts
// look up or are wired to. Sprites and materials are blank placeholders named for what they show.
public static class DemoScene
{
	/// <summary>
	/// controller.refDir must be set before RefButtons use refDir.gameObject as their parent, and
	/// wardrobe.Boards before the panels are placed under them; otherwise those reads find null.
	/// </summary>
	public static void Build()
	{
		// Comes before any object is made, since every GameObject constructor below adds itself to
		// SceneManager.objects.
		SceneManager.NewScene();
		GameController controller = DemoScene.Add<GameController>("GameController", null);
		controller.ChangeSceneBoard = DemoScene.Add<Animator>("ChangeSceneBoard", null);
		controller.ProgressBar = DemoScene.Add<Slider>("ProgressBar", null);
		// The two ad objects differ only in adUnitId, which the InterstitialAd in use prints when
		// shown, so the output tells the two apart.
		DemoScene.Add<AdModController>("AdModController_start", null).adUnitId = "demo-interstitial-start";
		DemoScene.Add<AdModController>("AdModController_end", null).adUnitId = "demo-interstitial-end";
		AudioManager audio = DemoScene.Add<AudioManager>("AudioManager", null);
		// Audios is used by index: 0 is SoundWater, which the shampoo's AudioIndex of 0 selects
		// below, and 1 is SoundCream.
		audio.Audios = new AudioSource[]
		{
			DemoScene.Add<AudioSource>("SoundWater", audio.gameObject),
			DemoScene.Add<AudioSource>("SoundCream", audio.gameObject)
		};
		controller.backGround = DemoScene.Add<Image>("Background", null);
		controller.backGround.sprite = new Sprite("bathroom");
		controller.GameOverbackGround = new Sprite("game_over_background");
		// Both buttons start inactive at the same spot, (4, -3); states and tools get them as
		// references further down.
		GameObject btnNext = DemoScene.Obj("BtnNext", null, 4f, -3f, false);
		GameObject btnShow = DemoScene.Obj("BtnShow", null, 4f, -3f, false);
		controller.StartArrows = new GameObject[]
		{
			DemoScene.Obj("StartArrow0", null, -4f, 2f, false),
			DemoScene.Obj("StartArrow1", null, -4f, 0f, false)
		};
		controller.EndArrows = new GameObject[]
		{
			DemoScene.Obj("EndArrow0", null, 1f, 1f, false),
			DemoScene.Obj("EndArrow1", null, 1f, 0f, false),
			DemoScene.Obj("EndArrow2", null, 1f, -1f, false)
		};
		controller.refDir = DemoScene.Add<RefDirect>("RefDirect", null);
		controller.refDir.RefButtons = new GameObject[]
		{
			DemoScene.Obj("RefButton0", controller.refDir.gameObject, -1f, -3f, false),
			DemoScene.Obj("RefButton1", controller.refDir.gameObject, 1f, -3f, false)
		};
		GameObject gameOverTitle = DemoScene.Obj("GameOverTitle", null, 0f, 3f, false);

		GameObject boy = DemoScene.Obj("BoyBody", null, 0f, 0f, true);
		controller.BoyBody = boy;
		// Draw returns the SpriteRenderer, so CharacterSkin is the boy's renderer, which starts on
		// the sprite named like BoySkins[0].
		controller.CharacterSkin = DemoScene.Draw(boy, "boy_skin_0");
		controller.CharacterSkin.material = new Material("boy_skin_material");
		controller.BoyAnim = boy.AddComponent<Animator>();
		controller.BoySkins = new Sprite[]
		{
			new Sprite("boy_skin_0"),
			new Sprite("boy_skin_1")
		};
		boy.AddComponent<RGB2HSVShaderEx>().Color = new Color(1f, 0.85f, 0.7f, 1f);

		// The girl, her make-up and her wardrobe, handed to the DressUpManager by its DressUpGirl.
		GameObject girl = DemoScene.Obj("GirlBody", null, 2f, 0f, true);
		girl.AddComponent<Animator>();
		controller.GirlBody = girl;
		DressUpManager manager = DemoScene.Add<DressUpManager>("DressUpManager", null);
		DressUpGirl wardrobe = manager.gameObject.AddComponent<DressUpGirl>();
		wardrobe.dressUpmanager = manager;
		wardrobe.BoyAnim = controller.BoyAnim;
		// Draw returns the renderer, and .gameObject takes back the object it was added to.
		wardrobe.ToDisableTop = DemoScene.Draw(DemoScene.Obj("UnderTop", girl, 0f, 0.5f, true), "under_top").gameObject;
		wardrobe.ToDisableBottom = DemoScene.Draw(DemoScene.Obj("UnderBottom", girl, 0f, -0.5f, true), "under_bottom").gameObject;
		// Index k links each look name to its object and its sprites; for k = 1, "Lips" gives
		// GirlLips drawn with "lips_0" and the pair lips_0, lips_1. All six sit at local (0, 1.5)
		// under the girl, so at world (2, 1.5).
		string[] looks = new string[] { "Eyes", "Lips", "Eyelashes", "Stroke", "Flourish", "NoIdeas" };
		GameObject[] looksOn = new GameObject[6];
		Sprite[][] lookSprites = new Sprite[6][];
		for (int k = 0; k < 6; k++)
		{
			looksOn[k] = DemoScene.Draw(DemoScene.Obj("Girl" + looks[k], girl, 0f, 1.5f, true), looks[k].ToLower() + "_0").gameObject;
			lookSprites[k] = new Sprite[]
			{
				new Sprite(looks[k].ToLower() + "_0"),
				new Sprite(looks[k].ToLower() + "_1")
			};
		}
		wardrobe.ObjEyes = looksOn[0];
		wardrobe.ObjLips = looksOn[1];
		wardrobe.ObjEyelashes = looksOn[2];
		wardrobe.ObjStroke = looksOn[3];
		wardrobe.ObjFlourish = looksOn[4];
		wardrobe.ObjNoIdeas = looksOn[5];
		wardrobe.Eyes = lookSprites[0];
		wardrobe.lips = lookSprites[1];
		wardrobe.Eyelashes = lookSprites[2];
		wardrobe.Stroke = lookSprites[3];
		wardrobe.Flourish = lookSprites[4];
		wardrobe.NoIdeas = lookSprites[5];
		// Each look except Eyes gets an Animator here, in this order: Anim[0] is Stroke's, Anim[1]
		// Lips', Anim[2] Eyelashes', Anim[3] NoIdeas' and Anim[4] Flourish's.
		wardrobe.Anim = new Animator[]
		{
			looksOn[3].AddComponent<Animator>(),
			looksOn[1].AddComponent<Animator>(),
			looksOn[2].AddComponent<Animator>(),
			looksOn[5].AddComponent<Animator>(),
			looksOn[4].AddComponent<Animator>()
		};

		// Eight states: washing, shaving, then placeholders up to the girl's dress-up at state 7.
		controller.States = new GameObject[8];
		// Only State0 is created active. The other states, and everything placed under them, stay
		// inactive in the hierarchy until they are switched on.
		for (int s = 0; s < 8; s++)
		{
			controller.States[s] = DemoScene.Obj("State" + s, null, 0f, 0f, s == 0);
		}
		// Only states 0, 1 and 7 get a StateProperty.
		StateProperty washing = controller.States[0].AddComponent<StateProperty>();
		washing.ToDeactive = new GameObject[] { girl };
		StateProperty shaving = controller.States[1].AddComponent<StateProperty>();
		shaving.ToDeactive = new GameObject[] { btnNext };
		StateProperty dressing = controller.States[7].AddComponent<StateProperty>();
		dressing.ToActive = new GameObject[] { girl };
		dressing.girlAwake = girl;
		dressing.BtnNext = btnNext;
		dressing.BtnShow = btnShow;

		wardrobe.Boards = new GameObject[]
		{
			DemoScene.Obj("BoardMakeup", controller.States[7], 4f, 0f, false),
			DemoScene.Obj("BoardClothes", controller.States[7], 4f, 0f, false)
		};
		string[] kinds = new string[] { "Hair", "Top", "Bottom", "Dress", "Shoes", "Jewelry" };
		GameObject[][] worn = new GameObject[6][];
		// Slots 0 to 5 hold the make-up panels under BoardMakeup, in looks order, and slots 6 to
		// 11 the clothes panels under BoardClothes, in kinds order; for example, boardIndex[8] is
		// PanelBottom.
		wardrobe.boardIndex = new GameObject[12];
		// One loop fills both boards, because looks and kinds both have six entries.
		for (int k = 0; k < 6; k++)
		{
			wardrobe.boardIndex[k] = DemoScene.Obj("Panel" + looks[k], wardrobe.Boards[0], 0f, 0f, false);
			wardrobe.boardIndex[6 + k] = DemoScene.Obj("Panel" + kinds[k], wardrobe.Boards[1], 0f, 0f, false);
			worn[k] = new GameObject[2];
			for (int i = 0; i < 2; i++)
			{
				string look = kinds[k].ToLower() + "_" + i;
				// Only Hair0 starts active, where k and i are both 0. Every other hair and piece
				// of clothing starts off.
				worn[k][i] = DemoScene.Obj(kinds[k] + i, girl, 0f, 0f, k == 0 && i == 0);
				DemoScene.Draw(worn[k][i], look);
				if (k == 0)
				{
					// The back piece is a child of its hair. HairUp reads the front renderer, so
					// Draw must run on the hair first, or GetComponent would return null.
					HairBack back = DemoScene.Add<HairBack>(kinds[k] + i + "Back", worn[k][i]);
					back.HairUp = worn[k][i].GetComponent<SpriteRenderer>();
					DemoScene.Draw(back.gameObject, look + "_back");
				}
				// Items go under the clothes panels. Kind k = 1 with i = 1 gives ItemTop1, with
				// ItemType "top", ItemNumber 1, sprite "item_top_1" and material "top_1_material",
				// one unit below ItemTop0.
				ChoiceItem item = DemoScene.Add<ChoiceItem>("Item" + kinds[k] + i, wardrobe.boardIndex[6 + k]);
				item.ItemType = kinds[k].ToLower();
				item.ItemNumber = i;
				item.transform.localPosition = new Vector3(0f, (float)(-i), 0f);
				DemoScene.Draw(item.gameObject, "item_" + look).material = new Material(look + "_material");
			}
		}
		wardrobe.Hairs = worn[0];
		wardrobe.Top = worn[1];
		wardrobe.Bottom = worn[2];
		wardrobe.Dress = worn[3];
		wardrobe.Shoes = worn[4];
		wardrobe.jewelry = worn[5];
		// These lists only hold objects made above, so the boards must already exist at this
		// point.
		controller.GameOverToDeactive = new GameObject[] { btnShow, wardrobe.Boards[0], wardrobe.Boards[1] };
		controller.GameOverToActive = new GameObject[] { gameOverTitle };

		// Washing: the shampoo foams the hair through the progress bar, the cream plays the mask's animation.
		GameObject washState = controller.States[0];
		SpriteRenderer foam = DemoScene.Draw(DemoScene.Obj("Foam", washState, 0f, 1f, true), "foam");
		// An alpha of 0 makes the foam start invisible.
		foam.color = new Color(1f, 1f, 1f, 0f);
		foam.gameObject.AddComponent<StepLerp>();
		GameObject mask = DemoScene.Obj("Mask", washState, 0.5f, 0f, true);
		DemoScene.Draw(mask, "mask");
		// The mask's Animator starts disabled.
		mask.AddComponent<Animator>().enabled = false;
		FuncAnim maskEvents = mask.AddComponent<FuncAnim>();
		maskEvents.audio_manager = audio;
		maskEvents.BtnNext = btnNext;
		maskEvents.water = DemoScene.Draw(DemoScene.Obj("Water", washState, 0f, -2f, true), "water").gameObject;
		maskEvents.bristle = DemoScene.Draw(DemoScene.Obj("Bristle", washState, 0f, -0.5f, true), "bristle");
		maskEvents.bristle.color = new Color(1f, 1f, 1f, 0f);
		// Both logos are top-level Images and start with alpha 0.
		maskEvents.SceneLogo = new Image[]
		{
			DemoScene.Add<Image>("Logo0", null),
			DemoScene.Add<Image>("Logo1", null)
		};
		foreach (Image logo in maskEvents.SceneLogo)
		{
			logo.color = new Color(1f, 1f, 1f, 0f);
		}
		// Pick places the pick at local x -3. With State0 at the origin, PickShampoo is at (-3,
		// 2), the same world spot as the Shampoo object below, and PickCream at (-3, 0), like
		// Cream. Only the shampoo pick gets CanChoise set to true.
		ToolPick pickShampoo = DemoScene.Pick("PickShampoo", washState, 2f, 0);
		pickShampoo.CanChoise = true;
		ToolPick pickCream = DemoScene.Pick("PickCream", washState, 0f, 1);
		// Pick added this Animator, so GetComponent finds it.
		pickShampoo.NextPickTool = pickCream.GetComponent<Animator>();
		Tool shampoo = DemoScene.Add<Tool>("Shampoo", null);
		shampoo.transform.position = new Vector3(-3f, 2f, 0f);
		// The pivot child sits at world (-3, 1.5), half a unit below the shampoo.
		DemoScene.Obj("pivot", shampoo.gameObject, 0f, -0.5f, true);
		shampoo.Target = foam.gameObject;
		shampoo.UseProgressBar = true;
		shampoo.Duration = 0.25f;
		shampoo.maxValue = 1f;
		shampoo.UseAudio = true;
		shampoo.AudioIndex = 0;
		shampoo.Nextbtn = btnNext;
		Tool cream = DemoScene.Add<Tool>("Cream", null);
		cream.transform.position = new Vector3(-3f, 0f, 0f);
		cream.Target = mask;
		cream.UseTargetAnim = true;
		cream.ArrowInt = 1;
		cream.Nextbtn = btnNext;
		// allTools holds the shampoo and the cream but not the razor.
		controller.allTools = new System.Collections.Generic.List<GameObject> { shampoo.gameObject, cream.gameObject };

		// Shaving: the razor's blade takes each stubble it is pressed on.
		ToolPick2 pickRazor = DemoScene.Add<ToolPick2>("PickRazor", controller.States[1]);
		pickRazor.transform.localPosition = new Vector3(-3f, 2f, 0f);
		tool2 razor = DemoScene.Add<tool2>("Razor", controller.States[1]);
		razor.transform.localPosition = new Vector3(-3f, 2f, 0f);
		DemoScene.Draw(razor.gameObject, "razor");
		razor.toolInUseSprite = new Sprite("razor_in_use");
		// The blade is at world (-3, 1.5) while State1 stays at the origin.
		razor.Pivot = DemoScene.Obj("RazorBlade", razor.gameObject, 0f, -0.5f, true).transform;
		razor.controller = controller;
		razor.BtnNext = btnNext;
		razor.ArrowInt = 2;
		// Targets is not assigned here. AddComponent gives an empty List to any public List field
		// that is null, so Add has a list to append to.
		razor.Targets.Add(DemoScene.Draw(DemoScene.Obj("Stubble0", controller.States[1], -0.5f, -1f, true), "stubble").gameObject);
		razor.Targets.Add(DemoScene.Draw(DemoScene.Obj("Stubble1", controller.States[1], 0.5f, -1f, true), "stubble").gameObject);
		pickRazor.Tool = razor.gameObject;
	}

	/// <summary>
	/// x and y are local to the parent, or world coordinates when the parent is null. Passing false
	/// makes the object, and every child added to it later, inactive in the hierarchy.
	/// </summary>
	private static GameObject Obj(string name, GameObject parent, float x, float y, bool active)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.parent = (parent == null) ? null : parent.transform;
		gameObject.transform.localPosition = new Vector3(x, y, 0f);
		gameObject.SetActive(active);
		return gameObject;
	}

	/// <summary>
	/// The object is always active, at local (0, 0). The new() constraint is required because
	/// AddComponent has it.
	/// </summary>
	private static T Add<T>(string name, GameObject parent) where T : Component, new()
	{
		return DemoScene.Obj(name, parent, 0f, 0f, true).AddComponent<T>();
	}

	/// <summary>
	/// Returns the renderer, so callers can set its colour or material, or take its gameObject.
	/// </summary>
	private static SpriteRenderer Draw(GameObject gameObject, string sprite)
	{
		SpriteRenderer renderer = gameObject.AddComponent<SpriteRenderer>();
		renderer.sprite = new Sprite(sprite);
		return renderer;
	}

	/// <summary>
	/// Every pick gets the same x of -3 and its own Animator. The arrow value goes to ArrowInt.
	/// </summary>
	private static ToolPick Pick(string name, GameObject parent, float y, int arrow)
	{
		ToolPick pick = DemoScene.Add<ToolPick>(name, parent);
		pick.transform.localPosition = new Vector3(-3f, y, 0f);
		pick.gameObject.AddComponent<Animator>();
		pick.ArrowInt = arrow;
		return pick;
	}
}
