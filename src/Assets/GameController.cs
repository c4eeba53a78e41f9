using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Token: 0x02000030 RID: 48
public class GameController : MonoBehaviour
{
	// Token: 0x06000155 RID: 341 RVA: 0x00007B4C File Offset: 0x00005F4C
	public void ChoiceTool(int Tindex)
	{
		// Null entries are skipped while hiding. The chosen entry, however, must exist and carry a
		// Tool.
		if (Tindex >= 0 || Tindex <= this.allTools.Count)
		{
			foreach (GameObject tool in this.allTools)
			{
				if (tool != null)
				{
					tool.SetActive(false);
				}
			}
		}
		this.allTools[Tindex].SetActive(true);
		// Sends the tool back to the position its Tool recorded in Awake.
		this.allTools[Tindex].transform.position = this.allTools[Tindex].GetComponent<Tool>().startPosition;
	}

	// Token: 0x06000156 RID: 342 RVA: 0x00003CA6 File Offset: 0x000020A6
	private void Awake()
	{
		// Awake throws unless objects named "AdModController_end" and "AdModController_start"
		// exist. Unlike ChoiceTool, this loop would throw on a null tool entry.
		this.ChangeScene();
		this.admobCont_end = GameObject.Find("AdModController_end").GetComponent<AdModController>();
		this.admobCont_start = GameObject.Find("AdModController_start").GetComponent<AdModController>();
		this.ProgressBar.gameObject.SetActive(false);
		foreach (GameObject tool in this.allTools)
		{
			tool.SetActive(false);
		}
	}

	// Token: 0x06000157 RID: 343 RVA: 0x00007BEC File Offset: 0x00005FEC
	public void ChangeScene()
	{
		this.ChangeSceneBoard.SetBool("Use", true);
	}

	// Token: 0x06000158 RID: 344 RVA: 0x00007BFF File Offset: 0x00005FFF
	public void DropTool()
	{
		this.ProgressBar.gameObject.SetActive(false);
		this.CurrentTool = null;
	}

	// Token: 0x06000159 RID: 345 RVA: 0x00003CE4 File Offset: 0x000020E4
	public void MoveNext()
	{
		// Never advances past the last state. The state-7 check runs after the step, so with
		// exactly 8 states every further call repeats the scene change and the ad.
		if (this.CurrentStateIndex < this.States.Length - 1)
		{
			this.SetState(this.CurrentStateIndex + 1);
		}
		if (this.CurrentStateIndex == 7)
		{
			this.ChangeScene();
			this.admobCont_start.TryLoadAndShow();
		}
	}

	// Token: 0x0600015A RID: 346 RVA: 0x00007C18 File Offset: 0x00006018
	public void SetState(int state)
	{
		// Re-entering the current state returns early, so its objects are not toggled again.
		if (state == this.CurrentStateIndex)
		{
			return;
		}
		this.CurrentStateIndex = state;
		foreach (GameObject stateObject in this.States)
		{
			if (stateObject != null)
			{
				stateObject.SetActive(false);
			}
		}
		this.States[state].SetActive(true);
		// Entering state 6 also sets BoyAnim State 1.
		if (this.CurrentStateIndex == 6)
		{
			this.BoyAnim.SetInteger("State", 1);
		}
	}

	// Token: 0x0600015B RID: 347 RVA: 0x00003D1F File Offset: 0x0000211F
	public void ChangeSkin(int i)
	{
		// Indices at or past the end are ignored. A negative i throws.
		if (i < this.BoySkins.Length)
		{
			this.CharacterSkin.sprite = this.BoySkins[i];
		}
	}

	// Token: 0x0600015C RID: 348 RVA: 0x00003D37 File Offset: 0x00002137
	public void ControlArrow(string arrowType, int arrowNumb, bool toActive)
	{
		// Only "start" and "end" are recognised. arrowNumb must be valid for the chosen array.
		if (arrowType == "start")
		{
			this.StartArrows[arrowNumb].SetActive(toActive);
		}
		else if (arrowType == "end")
		{
			this.EndArrows[arrowNumb].SetActive(toActive);
		}
	}

	// Token: 0x0600015D RID: 349 RVA: 0x00007C88 File Offset: 0x00006088
	public void GameOver()
	{
		this.refDir.TryShowRefButtons();
		this.backGround.sprite = this.GameOverbackGround;
		this.GirlBody.SetActive(true);
		this.BoyBody.SetActive(true);
		// Both animators are disabled before the fixed positions and scales below are applied, so
		// an animation cannot overwrite them.
		this.BoyAnim.enabled = false;
		this.GirlBody.GetComponent<Animator>().enabled = false;
		this.BoyBody.transform.position = new Vector3(-1.26f, 0.05f, 1f);
		this.BoyBody.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
		this.GirlBody.transform.position = new Vector3(1.45f, -0.25f, 1f);
		this.GirlBody.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
		// Objects are deactivated before others are activated, so an object in both lists ends up
		// active.
		foreach (GameObject toDeactive in this.GameOverToDeactive)
		{
			toDeactive.SetActive(false);
		}
		foreach (GameObject toActive in this.GameOverToActive)
		{
			toActive.SetActive(true);
		}
		this.admobCont_end.TryLoadAndShow();
	}

	// Token: 0x040003CF RID: 975
	public Animator ChangeSceneBoard;

	// Token: 0x040003D0 RID: 976
	public GameObject CurTool;

	// Token: 0x040003D1 RID: 977
	public List<GameObject> allTools;

	// Token: 0x040003D2 RID: 978
	public Slider ProgressBar;

	// Token: 0x040003D3 RID: 979
	public int CurrentStateIndex;

	// Token: 0x040003D4 RID: 980
	public Tool CurrentTool;

	// Token: 0x040003D5 RID: 981
	public GameObject[] States;

	// Token: 0x040003D6 RID: 982
	public Sprite[] BoySkins;

	// Token: 0x040003D7 RID: 983
	public SpriteRenderer CharacterSkin;

	// Token: 0x040003D8 RID: 984
	public Animator BoyAnim;

	// Token: 0x040003D9 RID: 985
	public GameObject GirlBody;

	// Token: 0x040003DA RID: 986
	public GameObject BoyBody;

	// Token: 0x040003DB RID: 987
	public GameObject[] StartArrows;

	// Token: 0x040003DC RID: 988
	public GameObject[] EndArrows;

	// Token: 0x040003DD RID: 989
	private AdModController admobCont_end;

	// Token: 0x040003DE RID: 990
	private AdModController admobCont_start;

	// Token: 0x040003DF RID: 991
	public Image backGround;

	// Token: 0x040003E0 RID: 992
	public Sprite GameOverbackGround;

	// Token: 0x040003E1 RID: 993
	public GameObject[] GameOverToDeactive;

	// Token: 0x040003E2 RID: 994
	public GameObject[] GameOverToActive;

	// Token: 0x040003E3 RID: 995
	public RefDirect refDir;

	// Token: 0x040003E4 RID: 996
	public bool MusicOn = true;
}
