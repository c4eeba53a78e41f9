using System;
using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000024 RID: 36
public class DressUpManager : MonoBehaviour
{
	// Token: 0x0600010E RID: 270 RVA: 0x00004BDC File Offset: 0x00002FDC
	public void ChoiceDressBoard(int b)
	{
		// Shows only board b and then opens that board's first panel. For b = 0 that is panel 0
		// with BoyAnim State 4, and for b = 1 it is panel 6 with State 3. Any other valid b only
		// switches boards.
		foreach (GameObject board in this.Boards)
		{
			board.SetActive(false);
		}
		this.Boards[b].SetActive(true);
		if (b == 0)
		{
			this.BoyAnim.SetInteger("State", 4);
			this.BoardChoice(0);
		}
		else if (b == 1)
		{
			this.BoyAnim.SetInteger("State", 3);
			this.BoardChoice(6);
		}
	}

	// Token: 0x0600010F RID: 271 RVA: 0x00004C60 File Offset: 0x00003060
	public void BoardChoice(int index)
	{
		// Panels are exclusive: every entry is hidden before the chosen one is shown.
		foreach (GameObject panel in this.boardIndex)
		{
			panel.SetActive(false);
		}
		this.boardIndex[index].SetActive(true);
	}

	// Token: 0x06000110 RID: 272 RVA: 0x00004CA0 File Offset: 0x000030A0
	public void ChoiceItem(string strPars)
	{
		// strPars has the form "kind;index". For example, "2;3" puts Eyelashes[3] on ObjEyelashes
		// and sets "Use" on Anim[2]. Non-numeric parts make int.Parse throw, a missing ';' throws
		// on pars[1], and a kind outside 0–5 does nothing.
		string[] pars = strPars.Split(';');
		int kind = int.Parse(pars[0]);
		int index = int.Parse(pars[1]);
		switch (kind)
		{
		case 0:
			// Eyes is the only kind that triggers no animator.
			this.ObjEyes.GetComponent<SpriteRenderer>().sprite = this.Eyes[index];
			break;
		case 1:
			this.ObjLips.GetComponent<SpriteRenderer>().sprite = this.lips[index];
			this.Anim[1].SetBool("Use", true);
			break;
		case 2:
			this.ObjEyelashes.GetComponent<SpriteRenderer>().sprite = this.Eyelashes[index];
			this.Anim[2].SetBool("Use", true);
			break;
		case 3:
			this.ObjStroke.GetComponent<SpriteRenderer>().sprite = this.Stroke[index];
			// Anim indices do not follow kind order: kind 3 uses Anim[0], kind 4 uses Anim[4], and
			// kind 5 uses Anim[3].
			this.Anim[0].SetBool("Use", true);
			break;
		case 4:
			this.ObjFlourish.GetComponent<SpriteRenderer>().sprite = this.Flourish[index];
			this.Anim[4].SetBool("Use", true);
			break;
		case 5:
			this.ObjNoIdeas.GetComponent<SpriteRenderer>().sprite = this.NoIdeas[index];
			this.Anim[3].SetBool("Use", true);
			break;
		}
	}

	// Token: 0x0400034F RID: 847
	public GameObject[] boardIndex;

	// Token: 0x04000350 RID: 848
	public GameObject[] Boards;

	// Token: 0x04000351 RID: 849
	public GameObject ObjEyes;

	// Token: 0x04000352 RID: 850
	public GameObject ObjLips;

	// Token: 0x04000353 RID: 851
	public GameObject ObjEyelashes;

	// Token: 0x04000354 RID: 852
	public GameObject ObjStroke;

	// Token: 0x04000355 RID: 853
	public GameObject ObjFlourish;

	// Token: 0x04000356 RID: 854
	public GameObject ObjNoIdeas;

	// Token: 0x04000357 RID: 855
	public GameObject[] Hairs;

	// Token: 0x04000358 RID: 856
	public GameObject[] HairPages;

	// Token: 0x04000359 RID: 857
	public Animator BoyAnim;

	// Token: 0x0400035A RID: 858
	public GameObject[] Top;

	// Token: 0x0400035B RID: 859
	public GameObject[] Bottom;

	// Token: 0x0400035C RID: 860
	public GameObject[] Dress;

	// Token: 0x0400035D RID: 861
	public GameObject[] Shoes;

	// Token: 0x0400035E RID: 862
	public GameObject[] jewelry;

	// Token: 0x0400035F RID: 863
	public Sprite[] Eyes;

	// Token: 0x04000360 RID: 864
	public Sprite[] lips;

	// Token: 0x04000361 RID: 865
	public Sprite[] Eyelashes;

	// Token: 0x04000362 RID: 866
	public Sprite[] Stroke;

	// Token: 0x04000363 RID: 867
	public Sprite[] Flourish;

	// Token: 0x04000364 RID: 868
	public Sprite[] NoIdeas;

	// Token: 0x04000365 RID: 869
	public Animator[] Anim;

	// Token: 0x04000366 RID: 870
	public GameObject ToDisableTop;

	// Token: 0x04000367 RID: 871
	public GameObject ToDisableBottom;
}
