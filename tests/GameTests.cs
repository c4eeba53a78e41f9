/*
 * Drives the demo scene through SceneManager and checks the game's scripts by the state of named
 * objects afterwards. The constructor builds and loads a fresh scene for each test. Each test then
 * feeds input in three ways: Mouse sets the pointer and runs one frame, Press, Release and Click
 * send mouse-down and mouse-up to an object, and Send delivers a named message. Obj finds objects
 * by name in the shared static list, and Get takes a component from them. Printed captures console
 * output, which is where an interstitial's Show leaves its line naming the ad unit.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One test for each part of the game on the example's demo scene, each followed by the branches it rests on.
// The stand-in's scene is static: the tests stay in this one class, whose tests xunit runs one at a time.
public class GameTests
{
	/// <summary>
	/// xunit creates a new instance for each test, so each test gets its own freshly built scene.
	/// Build must run before Load so that Load's Awake and Start calls reach the new objects.
	/// </summary>
	public GameTests()
	{
		DemoScene.Build();
		SceneManager.Load();
	}

	[Fact]
	public void SceneStartSetsUpItsObjects()
	{
		// Checks what Awake and Start leave behind: the tool objects, bar and girl are hidden, the
		// shampoo picker is already scaled, and the cream picker is untouched.
		Assert.Equal(true, GameTests.Get<Animator>("ChangeSceneBoard").parameters["Use"]);
		Assert.False(GameTests.Obj("ProgressBar").activeSelf);
		Assert.False(GameTests.Obj("Shampoo").activeSelf);
		Assert.False(GameTests.Obj("Cream").activeSelf);
		Assert.Equal(true, GameTests.Get<Animator>("PickShampoo").parameters["Scale"]);
		Assert.Empty(GameTests.Get<Animator>("PickCream").parameters);
		Assert.False(GameTests.Obj("GirlBody").activeSelf);
		// Assert.Same checks identity, so both components must hold one and the same object, not
		// equal copies.
		Assert.Same(GameTests.Get<DressUpGirl>("DressUpManager").Top, GameTests.Get<DressUpManager>("DressUpManager").Top);
		Assert.Same(GameTests.Get<SpriteRenderer>("Hair0").material, GameTests.Get<SpriteRenderer>("Hair0Back").material);
		Assert.Equal(GameTests.Get<RGB2HSVShaderEx>("BoyBody").Color, GameTests.Get<SpriteRenderer>("BoyBody").material.color);
	}

	[Fact]
	public void ToolStepFillsTheBarThenEndsOnTheNextUse()
	{
		GameTests.PickShampooOntoFoam();
		Assert.True(GameTests.Obj("ProgressBar").activeSelf);
		Assert.True(GameTests.Obj("EndArrow0").activeSelf);
		// Four uses take the bar from 0 to 1, so each use adds 0.25. At full, the foam is expected
		// to be opaque, the water sound playing, and the end arrow hidden while the shampoo still
		// shows.
		GameTests.Scrub(4);
		Assert.Equal(1f, GameTests.Get<Slider>("ProgressBar").value);
		Assert.Equal(1f, GameTests.Get<SpriteRenderer>("Foam").color.a);
		Assert.True(GameTests.Get<AudioSource>("SoundWater").isPlaying);
		Assert.False(GameTests.Obj("EndArrow0").activeSelf);
		Assert.True(GameTests.Obj("Shampoo").activeSelf);
		// One more use after the bar is full ends the step: the tool and bar are hidden, the sound
		// stops, and the cream picker becomes choosable and scaled.
		GameTests.Scrub(1);
		Assert.False(GameTests.Obj("Shampoo").activeSelf);
		Assert.False(GameTests.Obj("ProgressBar").activeSelf);
		Assert.False(GameTests.Get<AudioSource>("SoundWater").isPlaying);
		Assert.True(GameTests.Get<ToolPick>("PickCream").CanChoise);
		Assert.Equal(true, GameTests.Get<Animator>("PickCream").parameters["Scale"]);
		// The arrow checks come only after one more frame has run.
		SceneManager.Frame();
		Assert.True(GameTests.Obj("StartArrow1").activeSelf);
		Assert.False(GameTests.Obj("StartArrow0").activeSelf);
	}

	[Fact]
	public void ToolOutOfReachOfItsTargetChangesNothing()
	{
		GameTests.Send("PickShampoo", "ChoiceTool", 0);
		// The foam is reached with the pointer at about (0, 1.5), so a 0.5 move at (3, 3) is out
		// of reach and must count as no use.
		GameTests.Mouse(3f, 3f);
		GameTests.Mouse(3.5f, 3f);
		Assert.Equal(0f, GameTests.Get<Slider>("ProgressBar").value);
		Assert.Equal(0f, GameTests.Get<SpriteRenderer>("Foam").color.a);
		Assert.False(GameTests.Get<AudioSource>("SoundWater").isPlaying);
	}

	[Fact]
	public void ToolWithUseOnPointerUpActsOnReleaseNotOnTheMove()
	{
		// With UseOnPointerUp set, the scrub leaves the bar at 0, and only the release adds one
		// use, 0.25 of the bar.
		GameTests.Get<Tool>("Shampoo").UseOnPointerUp = true;
		GameTests.PickShampooOntoFoam();
		GameTests.Scrub(1);
		Assert.Equal(0f, GameTests.Get<Slider>("ProgressBar").value);
		SceneManager.Release(GameTests.Obj("Shampoo"));
		Assert.Equal(0.25f, GameTests.Get<Slider>("ProgressBar").value);
	}

	[Fact]
	public void HackToolFadesTheTargetAtHalfOnceTheBarIsFull()
	{
		GameTests.Get<Tool>("Shampoo").HackTool = true;
		GameTests.PickShampooOntoFoam();
		GameTests.Scrub(3);
		// Up to this point the foam alpha follows the bar, so three uses give 0.75. The fourth use
		// fills the bar, and alpha is then expected at 0.5 instead of the plain step's 1.
		Assert.Equal(0.75f, GameTests.Get<SpriteRenderer>("Foam").color.a);
		GameTests.Scrub(1);
		Assert.Equal(0.5f, GameTests.Get<SpriteRenderer>("Foam").color.a);
	}

	[Fact]
	public void ToolOnAnimatedTargetStartsItsAnimationAndHides()
	{
		// CanChoise is forced on because the cream picker otherwise becomes choosable only after
		// the shampoo step ends.
		GameTests.Get<ToolPick>("PickCream").CanChoise = true;
		GameTests.Send("PickCream", "ChoiceTool", 1);
		GameTests.Mouse(0.5f, 0f);
		GameTests.Mouse(0.7f, 0f);
		Assert.True(GameTests.Get<Animator>("Mask").enabled);
		Assert.Equal(1, GameTests.Get<Animator>("Mask").parameters["Use"]);
		Assert.False(GameTests.Obj("Cream").activeSelf);
	}

	[Fact]
	public void MultiTargetToolTakesEachTargetThenEndsTheStep()
	{
		GameTests.PickRazorAtStubble0();
		// A press alone is expected to take Stubble0, because the blade is over it. The press also
		// swaps the razor sprite to its in-use name until the release.
		SceneManager.Press(GameTests.Obj("Razor"));
		Assert.False(GameTests.Get<SpriteRenderer>("Stubble0").enabled);
		Assert.Equal("razor_in_use", GameTests.Get<SpriteRenderer>("Razor").sprite.name);
		SceneManager.Release(GameTests.Obj("Razor"));
		Assert.Equal("razor", GameTests.Get<SpriteRenderer>("Razor").sprite.name);
		// Moving the pointer to (0.5, -0.5) puts the blade over Stubble1. Taking this last target
		// ends the step: the razor and end arrow are hidden, BtnNext is shown, and the boy's State
		// is set to 2.
		GameTests.Mouse(0.5f, -0.5f);
		GameTests.Click("Razor");
		Assert.False(GameTests.Get<SpriteRenderer>("Stubble1").enabled);
		Assert.False(GameTests.Obj("Razor").activeSelf);
		Assert.False(GameTests.Obj("EndArrow2").activeSelf);
		Assert.True(GameTests.Obj("BtnNext").activeSelf);
		Assert.Equal(2, GameTests.Get<Animator>("BoyBody").parameters["State"]);
	}

	[Fact]
	public void MultiTargetToolPassesOverHiddenAndFarTargets()
	{
		GameTests.PickRazorAtStubble0();
		// Clicking again on the already hidden Stubble0 must not count it a second time, so the
		// razor stays active.
		GameTests.Click("Razor");
		GameTests.Click("Razor");
		Assert.True(GameTests.Obj("Razor").activeSelf);
		// This point is 0.3 above the spot where the click at (0.5, -0.5) takes Stubble1, so the
		// blade is too far away and Stubble1 stays.
		GameTests.Mouse(0.5f, -0.2f);
		GameTests.Click("Razor");
		Assert.True(GameTests.Get<SpriteRenderer>("Stubble1").enabled);
		Assert.True(GameTests.Obj("Razor").activeSelf);
	}

	[Fact]
	public void StepsShowOnlyTheNewStateAndStartTheGirlsPart()
	{
		// MoveNext from State0 shows State1 and hides State0. SetState 6 must then leave exactly
		// one state active.
		GameTests.Send("GameController", "MoveNext");
		Assert.True(GameTests.Obj("State1").activeSelf);
		Assert.False(GameTests.Obj("State0").activeSelf);
		GameTests.Send("GameController", "SetState", 6);
		Assert.Single(GameTests.Get<GameController>("GameController").States, (GameObject state) => state.activeSelf);
		Assert.Equal(1, GameTests.Get<Animator>("BoyBody").parameters["State"]);
		// The board's Use flag is cleared and BtnNext is shown first. This way the next MoveNext
		// setting Use back to true and hiding BtnNext can be observed.
		GameTests.Get<Animator>("ChangeSceneBoard").SetBool("Use", false);
		GameTests.Obj("BtnNext").SetActive(true);
		// MoveNext from state 6 is expected to show the start interstitial, whose Show prints a
		// line naming its ad unit.
		string printed = GameTests.Printed(delegate
		{
			GameTests.Send("GameController", "MoveNext");
		});
		Assert.Contains("demo-interstitial-start", printed);
		Assert.Equal(true, GameTests.Get<Animator>("ChangeSceneBoard").parameters["Use"]);
		Assert.True(GameTests.Obj("GirlBody").activeSelf);
		Assert.False(GameTests.Obj("BtnNext").activeSelf);
		Assert.True(GameTests.Obj("BtnShow").activeSelf);
	}

	[Fact]
	public void ChangeSkinTakesTheSkinAndNothingPastTheLast()
	{
		// Index 1 takes boy_skin_1. Index 2 lies past the last skin, and the sprite is expected to
		// stay unchanged.
		GameTests.Send("GameController", "ChangeSkin", 1);
		Assert.Equal("boy_skin_1", GameTests.Get<SpriteRenderer>("BoyBody").sprite.name);
		GameTests.Send("GameController", "ChangeSkin", 2);
		Assert.Equal("boy_skin_1", GameTests.Get<SpriteRenderer>("BoyBody").sprite.name);
	}

	[Fact]
	public void DressBoardsShowOneBoardAndOnePanel()
	{
		// Board 0 shows the makeup board with the Eyes panel and boy State 4. Board 1 swaps to the
		// clothes board with the Hair panel and State 3.
		GameTests.Send("DressUpManager", "ChoiceDressBoard", 0);
		Assert.True(GameTests.Obj("BoardMakeup").activeSelf);
		Assert.True(GameTests.Obj("PanelEyes").activeSelf);
		Assert.Equal(4, GameTests.Get<Animator>("BoyBody").parameters["State"]);
		GameTests.Send("DressUpManager", "ChoiceDressBoard", 1);
		Assert.False(GameTests.Obj("BoardMakeup").activeSelf);
		Assert.True(GameTests.Obj("BoardClothes").activeSelf);
		Assert.False(GameTests.Obj("PanelEyes").activeSelf);
		Assert.True(GameTests.Obj("PanelHair").activeSelf);
		Assert.Equal(3, GameTests.Get<Animator>("BoyBody").parameters["State"]);
		// BoardChoice 7 replaces the shown panel with the Top panel.
		GameTests.Send("DressUpManager", "BoardChoice", 7);
		Assert.False(GameTests.Obj("PanelHair").activeSelf);
		Assert.True(GameTests.Obj("PanelTop").activeSelf);
	}

	[Fact]
	public void MakeUpTakesTheSpriteAndPlaysTheKindsAnimator()
	{
		string[] looks = new string[] { "Eyes", "Lips", "Eyelashes", "Stroke", "Flourish", "NoIdeas" };
		for (int k = 0; k < 6; k++)
		{
			// ChoiceItem takes a "kind;index" string. For example, "2;1" gives eyelashes_1 on
			// GirlEyelashes. Kind 0, the eyes, is not checked for an animator Use flag.
			GameTests.Send("DressUpManager", "ChoiceItem", k + ";1");
			Assert.Equal(looks[k].ToLower() + "_1", GameTests.Get<SpriteRenderer>("Girl" + looks[k]).sprite.name);
			if (k > 0)
			{
				Assert.Equal(true, GameTests.Get<Animator>("Girl" + looks[k]).parameters["Use"]);
			}
		}
	}

	[Fact]
	public void WardrobeWearsOneItemOfAKindInItsMaterial()
	{
		GameTests.Send("GameController", "SetState", 7);
		GameTests.Send("DressUpManager", "ChoiceDressBoard", 1);
		// Clicking ItemHair1 swaps Hair0 for Hair1, and Hair1's front and back renderers share the
		// item's material.
		GameTests.Click("ItemHair1");
		Assert.False(GameTests.Obj("Hair0").activeSelf);
		Assert.Same(GameTests.Get<SpriteRenderer>("ItemHair1").material, GameTests.Get<SpriteRenderer>("Hair1").material);
		Assert.Same(GameTests.Get<SpriteRenderer>("Hair1").material, GameTests.Get<SpriteRenderer>("Hair1Back").material);
		// Panel numbers follow the items worn here: 7 top, 8 bottom, 9 dress, 10 shoes, 11
		// jewelry.
		GameTests.Wear(7, "ItemTop0");
		GameTests.Wear(8, "ItemBottom0");
		Assert.False(GameTests.Obj("UnderTop").activeSelf);
		Assert.False(GameTests.Obj("UnderBottom").activeSelf);
		// A dress replaces both the top and the bottom.
		GameTests.Wear(9, "ItemDress1");
		Assert.True(GameTests.Obj("Dress1").activeSelf);
		Assert.False(GameTests.Obj("Top0").activeSelf);
		Assert.False(GameTests.Obj("Bottom0").activeSelf);
		GameTests.Wear(10, "ItemShoes1");
		GameTests.Wear(11, "ItemJewelry1");
		Assert.True(GameTests.Obj("Shoes1").activeSelf);
		Assert.True(GameTests.Obj("Jewelry1").activeSelf);
		// A second jewelry item replaces the first, so only one item of a kind is worn.
		GameTests.Wear(11, "ItemJewelry0");
		Assert.False(GameTests.Obj("Jewelry1").activeSelf);
	}

	[Fact]
	public void TopAfterDressBringsTheUnderBottomBack()
	{
		GameTests.Send("GameController", "SetState", 7);
		GameTests.Send("DressUpManager", "ChoiceDressBoard", 1);
		// Order matters here: bottom, then a dress that hides it, then a top. The top hides the
		// dress, and UnderBottom is expected back because no bottom is worn once the dress is off.
		GameTests.Wear(8, "ItemBottom0");
		GameTests.Wear(9, "ItemDress0");
		GameTests.Wear(7, "ItemTop0");
		Assert.False(GameTests.Obj("Dress0").activeSelf);
		Assert.True(GameTests.Obj("UnderBottom").activeSelf);
		Assert.False(GameTests.Obj("UnderTop").activeSelf);
	}

	[Fact]
	public void AnimationEventsReachTheirObjects()
	{
		GameTests.Send("Mask", "EnabledBtnNext");
		GameTests.Send("Mask", "DisableWater");
		// EnableBristle is sent twice, and alpha is expected at 0.1 after both, so a repeat must
		// land on the same value.
		GameTests.Send("Mask", "EnableBristle");
		GameTests.Send("Mask", "EnableBristle");
		GameTests.Send("Mask", "UseFalse");
		// PlayAudio and StopAudio take a sound index, and index 1 is the cream sound.
		GameTests.Send("Mask", "PlayAudio", 1);
		Assert.True(GameTests.Obj("BtnNext").activeSelf);
		Assert.False(GameTests.Obj("Water").activeSelf);
		Assert.Equal(0.1f, GameTests.Get<SpriteRenderer>("Bristle").color.a);
		Assert.Equal(false, GameTests.Get<Animator>("Mask").parameters["Use"]);
		Assert.True(GameTests.Get<AudioSource>("SoundCream").isPlaying);
		GameTests.Send("Mask", "StopAudio", 1);
		Assert.False(GameTests.Get<AudioSource>("SoundCream").isPlaying);
		// Each ChangeScene moves the logos on. After one call Logo0 is opaque and Logo1 clear, and
		// after three Logo1 is opaque.
		GameTests.Send("Mask", "ChangeScene");
		Assert.Equal(1f, GameTests.Get<Image>("Logo0").color.a);
		Assert.Equal(0f, GameTests.Get<Image>("Logo1").color.a);
		GameTests.Send("Mask", "ChangeScene");
		GameTests.Send("Mask", "ChangeScene");
		Assert.Equal(1f, GameTests.Get<Image>("Logo1").color.a);
	}

	[Fact]
	public void GameOverShowsBothBodiesOnTheEndScreen()
	{
		GameTests.Send("GameController", "SetState", 7);
		// GameOver is expected to show the end interstitial and both ref buttons and to swap the
		// background. It also poses both bodies with their animators off at fixed positions and
		// scales, hides BtnShow and shows the title.
		string printed = GameTests.Printed(delegate
		{
			GameTests.Send("GameController", "GameOver");
		});
		Assert.Contains("demo-interstitial-end", printed);
		Assert.True(GameTests.Obj("RefButton0").activeSelf);
		Assert.True(GameTests.Obj("RefButton1").activeSelf);
		Assert.Equal("game_over_background", GameTests.Get<Image>("Background").sprite.name);
		Assert.True(GameTests.Obj("BoyBody").activeSelf);
		Assert.True(GameTests.Obj("GirlBody").activeSelf);
		Assert.False(GameTests.Get<Animator>("BoyBody").enabled);
		Assert.False(GameTests.Get<Animator>("GirlBody").enabled);
		Assert.Equal(new Vector3(-1.26f, 0.05f, 1f), GameTests.Obj("BoyBody").transform.position);
		Assert.Equal(new Vector3(0.7f, 0.7f, 1f), GameTests.Obj("GirlBody").transform.localScale);
		Assert.False(GameTests.Obj("BtnShow").activeSelf);
		Assert.True(GameTests.Obj("GameOverTitle").activeSelf);
	}

	[Fact]
	public void DropToolHidesTheProgressBar()
	{
		GameTests.Send("PickShampoo", "ChoiceTool", 0);
		// DropTool right after a pick must leave the progress bar hidden.
		GameTests.Send("GameController", "DropTool");
		Assert.False(GameTests.Obj("ProgressBar").activeSelf);
	}

	// The shampoo's pivot lies 0.5 below it: at (0, 1.5) it is on the foam.
	private static void PickShampooOntoFoam()
	{
		GameTests.Send("PickShampoo", "ChoiceTool", 0);
		GameTests.Mouse(0f, 1.5f);
	}

	// Each move of 0.2 on the foam, to and fro, is one use.
	private static void Scrub(int moves)
	{
		for (int i = 0; i < moves; i++)
		{
			// 0.2 - x moves the pointer back and forth between 0.2 and 0, starting from 0 after
			// the pick. Each call is therefore one 0.2 move across the foam.
			GameTests.Mouse(0.2f - Input.mousePosition.x, 1.5f);
		}
	}

	// The razor's blade lies 0.5 below it: at (-0.5, -0.5) it is on Stubble0.
	private static void PickRazorAtStubble0()
	{
		GameTests.Send("GameController", "SetState", 1);
		GameTests.Send("PickRazor", "PickTool");
		// Confirms the pick took effect before the blade is placed over Stubble0.
		Assert.True(GameTests.Obj("EndArrow2").activeSelf);
		GameTests.Mouse(-0.5f, -0.5f);
	}

	private static void Wear(int panel, string item)
	{
		GameTests.Send("DressUpManager", "BoardChoice", panel);
		GameTests.Click(item);
	}

	private static string Printed(Action action)
	{
		// Swaps the console writer for a StringWriter around the action, so the caller gets only
		// what the action printed, then restores the previous writer.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		action();
		Console.SetOut(console);
		return output.ToString();
	}

	private static void Mouse(float x, float y)
	{
		// The pointer only takes effect when a frame runs, so each move is followed by one Frame
		// of Start, FixedUpdate and Update.
		Input.mousePosition = new Vector3(x, y, 0f);
		SceneManager.Frame();
	}

	private static void Click(string name)
	{
		// Sends OnMouseDown and then OnMouseUp, the order a real click gives.
		SceneManager.Press(GameTests.Obj(name));
		SceneManager.Release(GameTests.Obj(name));
	}

	private static void Send(string name, string method, object argument = null)
	{
		GameTests.Obj(name).SendMessage(method, argument);
	}

	private static T Get<T>(string name)
	{
		return GameTests.Obj(name).GetComponent<T>();
	}

	private static GameObject Obj(string name)
	{
		// List.Find returns the first object with that name in creation order, or null when there
		// is none. A duplicate name therefore always resolves to the earlier object.
		return SceneManager.objects.Find((GameObject gameObject) => gameObject.name == name);
	}
}
