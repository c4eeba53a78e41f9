using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One test for each job of the game on the example's demo scene, each followed by the branches it rests on.
// The stand-in's scene is static: the tests stay in this one class, whose tests xunit runs one at a time.
public class JobTests
{
	public JobTests()
	{
		DemoScene.Build();
		SceneManager.Load();
	}

	[Fact]
	public void SceneStartSetsUpItsObjects()
	{
		Assert.Equal(true, JobTests.Get<Animator>("ChangeSceneBoard").parameters["Use"]);
		Assert.False(JobTests.Obj("ProgressBar").activeSelf);
		Assert.False(JobTests.Obj("Shampoo").activeSelf);
		Assert.False(JobTests.Obj("Cream").activeSelf);
		Assert.Equal(true, JobTests.Get<Animator>("PickShampoo").parameters["Scale"]);
		Assert.Empty(JobTests.Get<Animator>("PickCream").parameters);
		Assert.False(JobTests.Obj("GirlBody").activeSelf);
		Assert.Same(JobTests.Get<DressUpGirl>("DressUpManager").Top, JobTests.Get<DressUpManager>("DressUpManager").Top);
		Assert.Same(JobTests.Get<SpriteRenderer>("Hair0").material, JobTests.Get<SpriteRenderer>("Hair0Back").material);
		Assert.Equal(JobTests.Get<RGB2HSVShaderEx>("BoyBody").Color, JobTests.Get<SpriteRenderer>("BoyBody").material.color);
	}

	[Fact]
	public void ToolStepFillsTheBarThenEndsOnTheNextUse()
	{
		JobTests.PickShampooOntoFoam();
		Assert.True(JobTests.Obj("ProgressBar").activeSelf);
		Assert.True(JobTests.Obj("EndArrow0").activeSelf);
		JobTests.Scrub(4);
		Assert.Equal(1f, JobTests.Get<Slider>("ProgressBar").value);
		Assert.Equal(1f, JobTests.Get<SpriteRenderer>("Foam").color.a);
		Assert.True(JobTests.Get<AudioSource>("SoundWater").isPlaying);
		Assert.False(JobTests.Obj("EndArrow0").activeSelf);
		Assert.True(JobTests.Obj("Shampoo").activeSelf);
		JobTests.Scrub(1);
		Assert.False(JobTests.Obj("Shampoo").activeSelf);
		Assert.False(JobTests.Obj("ProgressBar").activeSelf);
		Assert.False(JobTests.Get<AudioSource>("SoundWater").isPlaying);
		Assert.True(JobTests.Get<ToolPick>("PickCream").CanChoise);
		Assert.Equal(true, JobTests.Get<Animator>("PickCream").parameters["Scale"]);
		SceneManager.Frame();
		Assert.True(JobTests.Obj("StartArrow1").activeSelf);
		Assert.False(JobTests.Obj("StartArrow0").activeSelf);
	}

	[Fact]
	public void ToolOutOfReachOfItsTargetChangesNothing()
	{
		JobTests.Send("PickShampoo", "ChoiceTool", 0);
		JobTests.Mouse(3f, 3f);
		JobTests.Mouse(3.5f, 3f);
		Assert.Equal(0f, JobTests.Get<Slider>("ProgressBar").value);
		Assert.Equal(0f, JobTests.Get<SpriteRenderer>("Foam").color.a);
		Assert.False(JobTests.Get<AudioSource>("SoundWater").isPlaying);
	}

	[Fact]
	public void ToolWithUseOnPointerUpActsOnReleaseNotOnTheMove()
	{
		JobTests.Get<Tool>("Shampoo").UseOnPointerUp = true;
		JobTests.PickShampooOntoFoam();
		JobTests.Scrub(1);
		Assert.Equal(0f, JobTests.Get<Slider>("ProgressBar").value);
		SceneManager.Release(JobTests.Obj("Shampoo"));
		Assert.Equal(0.25f, JobTests.Get<Slider>("ProgressBar").value);
	}

	[Fact]
	public void HackToolFadesTheTargetAtHalfOnceTheBarIsFull()
	{
		JobTests.Get<Tool>("Shampoo").HackTool = true;
		JobTests.PickShampooOntoFoam();
		JobTests.Scrub(3);
		Assert.Equal(0.75f, JobTests.Get<SpriteRenderer>("Foam").color.a);
		JobTests.Scrub(1);
		Assert.Equal(0.5f, JobTests.Get<SpriteRenderer>("Foam").color.a);
	}

	[Fact]
	public void ToolOnAnimatedTargetStartsItsAnimationAndHides()
	{
		JobTests.Get<ToolPick>("PickCream").CanChoise = true;
		JobTests.Send("PickCream", "ChoiceTool", 1);
		JobTests.Mouse(0.5f, 0f);
		JobTests.Mouse(0.7f, 0f);
		Assert.True(JobTests.Get<Animator>("Mask").enabled);
		Assert.Equal(1, JobTests.Get<Animator>("Mask").parameters["Use"]);
		Assert.False(JobTests.Obj("Cream").activeSelf);
	}

	[Fact]
	public void MultiTargetToolTakesEachTargetThenEndsTheStep()
	{
		JobTests.PickRazorAtStubble0();
		SceneManager.Press(JobTests.Obj("Razor"));
		Assert.False(JobTests.Get<SpriteRenderer>("Stubble0").enabled);
		Assert.Equal("razor_in_use", JobTests.Get<SpriteRenderer>("Razor").sprite.name);
		SceneManager.Release(JobTests.Obj("Razor"));
		Assert.Equal("razor", JobTests.Get<SpriteRenderer>("Razor").sprite.name);
		JobTests.Mouse(0.5f, -0.5f);
		JobTests.Click("Razor");
		Assert.False(JobTests.Get<SpriteRenderer>("Stubble1").enabled);
		Assert.False(JobTests.Obj("Razor").activeSelf);
		Assert.False(JobTests.Obj("EndArrow2").activeSelf);
		Assert.True(JobTests.Obj("BtnNext").activeSelf);
		Assert.Equal(2, JobTests.Get<Animator>("BoyBody").parameters["State"]);
	}

	[Fact]
	public void MultiTargetToolPassesOverHiddenAndFarTargets()
	{
		JobTests.PickRazorAtStubble0();
		JobTests.Click("Razor");
		JobTests.Click("Razor");
		Assert.True(JobTests.Obj("Razor").activeSelf);
		JobTests.Mouse(0.5f, -0.2f);
		JobTests.Click("Razor");
		Assert.True(JobTests.Get<SpriteRenderer>("Stubble1").enabled);
		Assert.True(JobTests.Obj("Razor").activeSelf);
	}

	[Fact]
	public void StepsShowOnlyTheNewStateAndStartTheGirlsPart()
	{
		JobTests.Send("GameController", "MoveNext");
		Assert.True(JobTests.Obj("State1").activeSelf);
		Assert.False(JobTests.Obj("State0").activeSelf);
		JobTests.Send("GameController", "SetState", 6);
		Assert.Single(JobTests.Get<GameController>("GameController").States, (GameObject state) => state.activeSelf);
		Assert.Equal(1, JobTests.Get<Animator>("BoyBody").parameters["State"]);
		JobTests.Get<Animator>("ChangeSceneBoard").SetBool("Use", false);
		JobTests.Obj("BtnNext").SetActive(true);
		string printed = JobTests.Printed(delegate
		{
			JobTests.Send("GameController", "MoveNext");
		});
		Assert.Contains("demo-interstitial-start", printed);
		Assert.Equal(true, JobTests.Get<Animator>("ChangeSceneBoard").parameters["Use"]);
		Assert.True(JobTests.Obj("GirlBody").activeSelf);
		Assert.False(JobTests.Obj("BtnNext").activeSelf);
		Assert.True(JobTests.Obj("BtnShow").activeSelf);
	}

	[Fact]
	public void ChangeSkinTakesTheSkinAndNothingPastTheLast()
	{
		JobTests.Send("GameController", "ChangeSkin", 1);
		Assert.Equal("boy_skin_1", JobTests.Get<SpriteRenderer>("BoyBody").sprite.name);
		JobTests.Send("GameController", "ChangeSkin", 2);
		Assert.Equal("boy_skin_1", JobTests.Get<SpriteRenderer>("BoyBody").sprite.name);
	}

	[Fact]
	public void DressBoardsShowOneBoardAndOnePanel()
	{
		JobTests.Send("DressUpManager", "ChoiceDressBoard", 0);
		Assert.True(JobTests.Obj("BoardMakeup").activeSelf);
		Assert.True(JobTests.Obj("PanelEyes").activeSelf);
		Assert.Equal(4, JobTests.Get<Animator>("BoyBody").parameters["State"]);
		JobTests.Send("DressUpManager", "ChoiceDressBoard", 1);
		Assert.False(JobTests.Obj("BoardMakeup").activeSelf);
		Assert.True(JobTests.Obj("BoardClothes").activeSelf);
		Assert.False(JobTests.Obj("PanelEyes").activeSelf);
		Assert.True(JobTests.Obj("PanelHair").activeSelf);
		Assert.Equal(3, JobTests.Get<Animator>("BoyBody").parameters["State"]);
		JobTests.Send("DressUpManager", "BoardChoice", 7);
		Assert.False(JobTests.Obj("PanelHair").activeSelf);
		Assert.True(JobTests.Obj("PanelTop").activeSelf);
	}

	[Fact]
	public void MakeUpTakesTheSpriteAndPlaysTheKindsAnimator()
	{
		string[] looks = new string[] { "Eyes", "Lips", "Eyelashes", "Stroke", "Flourish", "NoIdeas" };
		for (int k = 0; k < 6; k++)
		{
			JobTests.Send("DressUpManager", "ChoiceItem", k + ";1");
			Assert.Equal(looks[k].ToLower() + "_1", JobTests.Get<SpriteRenderer>("Girl" + looks[k]).sprite.name);
			if (k > 0)
			{
				Assert.Equal(true, JobTests.Get<Animator>("Girl" + looks[k]).parameters["Use"]);
			}
		}
	}

	[Fact]
	public void WardrobeWearsOneItemOfAKindInItsMaterial()
	{
		JobTests.Send("GameController", "SetState", 7);
		JobTests.Send("DressUpManager", "ChoiceDressBoard", 1);
		JobTests.Click("ItemHair1");
		Assert.False(JobTests.Obj("Hair0").activeSelf);
		Assert.Same(JobTests.Get<SpriteRenderer>("ItemHair1").material, JobTests.Get<SpriteRenderer>("Hair1").material);
		Assert.Same(JobTests.Get<SpriteRenderer>("Hair1").material, JobTests.Get<SpriteRenderer>("Hair1Back").material);
		JobTests.Wear(7, "ItemTop0");
		JobTests.Wear(8, "ItemBottom0");
		Assert.False(JobTests.Obj("UnderTop").activeSelf);
		Assert.False(JobTests.Obj("UnderBottom").activeSelf);
		JobTests.Wear(9, "ItemDress1");
		Assert.True(JobTests.Obj("Dress1").activeSelf);
		Assert.False(JobTests.Obj("Top0").activeSelf);
		Assert.False(JobTests.Obj("Bottom0").activeSelf);
		JobTests.Wear(10, "ItemShoes1");
		JobTests.Wear(11, "ItemJewelry1");
		Assert.True(JobTests.Obj("Shoes1").activeSelf);
		Assert.True(JobTests.Obj("Jewelry1").activeSelf);
		JobTests.Wear(11, "ItemJewelry0");
		Assert.False(JobTests.Obj("Jewelry1").activeSelf);
	}

	[Fact]
	public void TopAfterDressBringsTheUnderBottomBack()
	{
		JobTests.Send("GameController", "SetState", 7);
		JobTests.Send("DressUpManager", "ChoiceDressBoard", 1);
		JobTests.Wear(8, "ItemBottom0");
		JobTests.Wear(9, "ItemDress0");
		JobTests.Wear(7, "ItemTop0");
		Assert.False(JobTests.Obj("Dress0").activeSelf);
		Assert.True(JobTests.Obj("UnderBottom").activeSelf);
		Assert.False(JobTests.Obj("UnderTop").activeSelf);
	}

	[Fact]
	public void AnimationEventsReachTheirObjects()
	{
		JobTests.Send("Mask", "EnabledBtnNext");
		JobTests.Send("Mask", "DisableWater");
		JobTests.Send("Mask", "EnableBristle");
		JobTests.Send("Mask", "EnableBristle");
		JobTests.Send("Mask", "UseFalse");
		JobTests.Send("Mask", "PlayAudio", 1);
		Assert.True(JobTests.Obj("BtnNext").activeSelf);
		Assert.False(JobTests.Obj("Water").activeSelf);
		Assert.Equal(0.1f, JobTests.Get<SpriteRenderer>("Bristle").color.a);
		Assert.Equal(false, JobTests.Get<Animator>("Mask").parameters["Use"]);
		Assert.True(JobTests.Get<AudioSource>("SoundCream").isPlaying);
		JobTests.Send("Mask", "StopAudio", 1);
		Assert.False(JobTests.Get<AudioSource>("SoundCream").isPlaying);
		JobTests.Send("Mask", "ChangeScene");
		Assert.Equal(1f, JobTests.Get<Image>("Logo0").color.a);
		Assert.Equal(0f, JobTests.Get<Image>("Logo1").color.a);
		JobTests.Send("Mask", "ChangeScene");
		JobTests.Send("Mask", "ChangeScene");
		Assert.Equal(1f, JobTests.Get<Image>("Logo1").color.a);
	}

	[Fact]
	public void GameOverShowsBothBodiesOnTheEndScreen()
	{
		JobTests.Send("GameController", "SetState", 7);
		string printed = JobTests.Printed(delegate
		{
			JobTests.Send("GameController", "GameOver");
		});
		Assert.Contains("demo-interstitial-end", printed);
		Assert.True(JobTests.Obj("RefButton0").activeSelf);
		Assert.True(JobTests.Obj("RefButton1").activeSelf);
		Assert.Equal("game_over_background", JobTests.Get<Image>("Background").sprite.name);
		Assert.True(JobTests.Obj("BoyBody").activeSelf);
		Assert.True(JobTests.Obj("GirlBody").activeSelf);
		Assert.False(JobTests.Get<Animator>("BoyBody").enabled);
		Assert.False(JobTests.Get<Animator>("GirlBody").enabled);
		Assert.Equal(new Vector3(-1.26f, 0.05f, 1f), JobTests.Obj("BoyBody").transform.position);
		Assert.Equal(new Vector3(0.7f, 0.7f, 1f), JobTests.Obj("GirlBody").transform.localScale);
		Assert.False(JobTests.Obj("BtnShow").activeSelf);
		Assert.True(JobTests.Obj("GameOverTitle").activeSelf);
	}

	[Fact]
	public void DropToolHidesTheProgressBar()
	{
		JobTests.Send("PickShampoo", "ChoiceTool", 0);
		JobTests.Send("GameController", "DropTool");
		Assert.False(JobTests.Obj("ProgressBar").activeSelf);
	}

	// The shampoo's pivot lies 0.5 below it: at (0, 1.5) it is on the foam.
	private static void PickShampooOntoFoam()
	{
		JobTests.Send("PickShampoo", "ChoiceTool", 0);
		JobTests.Mouse(0f, 1.5f);
	}

	// Each move of 0.2 on the foam, to and fro, is one use.
	private static void Scrub(int moves)
	{
		for (int i = 0; i < moves; i++)
		{
			JobTests.Mouse(0.2f - Input.mousePosition.x, 1.5f);
		}
	}

	// The razor's blade lies 0.5 below it: at (-0.5, -0.5) it is on Stubble0.
	private static void PickRazorAtStubble0()
	{
		JobTests.Send("GameController", "SetState", 1);
		JobTests.Send("PickRazor", "PickTool");
		Assert.True(JobTests.Obj("EndArrow2").activeSelf);
		JobTests.Mouse(-0.5f, -0.5f);
	}

	private static void Wear(int panel, string item)
	{
		JobTests.Send("DressUpManager", "BoardChoice", panel);
		JobTests.Click(item);
	}

	private static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		action();
		Console.SetOut(console);
		return output.ToString();
	}

	private static void Mouse(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0f);
		SceneManager.Frame();
	}

	private static void Click(string name)
	{
		SceneManager.Press(JobTests.Obj(name));
		SceneManager.Release(JobTests.Obj(name));
	}

	private static void Send(string name, string method, object argument = null)
	{
		JobTests.Obj(name).SendMessage(method, argument);
	}

	private static T Get<T>(string name)
	{
		return JobTests.Obj(name).GetComponent<T>();
	}

	private static GameObject Obj(string name)
	{
		return SceneManager.objects.Find((GameObject gameObject) => gameObject.name == name);
	}
}
