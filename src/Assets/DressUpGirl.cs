using UnityEngine;

// Token: 0x02000022 RID: 34
public class DressUpGirl : MonoBehaviour
{
	// Token: 0x060000EA RID: 234 RVA: 0x00002E6A File Offset: 0x0000126A
	private void Start()
	{
		this.ChangeDressProperty();
	}

	// Token: 0x060000EB RID: 235 RVA: 0x000083A4 File Offset: 0x000067A4
	public void ChangeDressProperty()
	{
		this.dressUpmanager.ToDisableBottom = this.ToDisableBottom;
		this.dressUpmanager.ToDisableTop = this.ToDisableTop;
		if (this.ObjEyes != null)
		{
			this.dressUpmanager.ObjEyes = this.ObjEyes;
		}
		if (this.ObjLips != null)
		{
			this.dressUpmanager.ObjLips = this.ObjLips;
		}
		if (this.ObjEyelashes != null)
		{
			this.dressUpmanager.ObjEyelashes = this.ObjEyelashes;
		}
		if (this.ObjStroke != null)
		{
			this.dressUpmanager.ObjStroke = this.ObjStroke;
		}
		if (this.ObjFlourish != null)
		{
			this.dressUpmanager.ObjFlourish = this.ObjFlourish;
		}
		if (this.ObjNoIdeas != null)
		{
			this.dressUpmanager.ObjNoIdeas = this.ObjNoIdeas;
		}
		if (this.BoyAnim != null)
		{
			this.dressUpmanager.BoyAnim = this.BoyAnim;
		}
		if (this.Hairs.Length > 0)
		{
			this.dressUpmanager.Hairs = this.Hairs;
		}
		if (this.boardIndex.Length > 0)
		{
			this.dressUpmanager.boardIndex = this.boardIndex;
		}
		if (this.Boards.Length > 0)
		{
			this.dressUpmanager.Boards = this.Boards;
		}
		if (this.HairPages.Length > 0)
		{
			this.dressUpmanager.HairPages = this.HairPages;
		}
		if (this.Top.Length > 0)
		{
			this.dressUpmanager.Top = this.Top;
		}
		if (this.Bottom.Length > 0)
		{
			this.dressUpmanager.Bottom = this.Bottom;
		}
		if (this.Dress.Length > 0)
		{
			this.dressUpmanager.Dress = this.Dress;
		}
		if (this.Shoes.Length > 0)
		{
			this.dressUpmanager.Shoes = this.Shoes;
		}
		if (this.jewelry.Length > 0)
		{
			this.dressUpmanager.jewelry = this.jewelry;
		}
		this.dressUpmanager.Eyes = this.Eyes;
		if (this.lips.Length > 0)
		{
			this.dressUpmanager.lips = this.lips;
		}
		if (this.Eyelashes.Length > 0)
		{
			this.dressUpmanager.Eyelashes = this.Eyelashes;
		}
		if (this.Stroke.Length > 0)
		{
			this.dressUpmanager.Stroke = this.Stroke;
		}
		if (this.Flourish.Length > 0)
		{
			this.dressUpmanager.Flourish = this.Flourish;
		}
		if (this.NoIdeas.Length > 0)
		{
			this.dressUpmanager.NoIdeas = this.NoIdeas;
		}
		if (this.Anim.Length > 0)
		{
			this.dressUpmanager.Anim = this.Anim;
		}
	}

	// Token: 0x04000274 RID: 628
	public GameObject[] boardIndex;

	// Token: 0x04000275 RID: 629
	public GameObject[] Boards;

	// Token: 0x04000276 RID: 630
	public GameObject ObjEyes;

	// Token: 0x04000277 RID: 631
	public GameObject ObjLips;

	// Token: 0x04000278 RID: 632
	public GameObject ObjEyelashes;

	// Token: 0x04000279 RID: 633
	public GameObject ObjStroke;

	// Token: 0x0400027A RID: 634
	public GameObject ObjFlourish;

	// Token: 0x0400027B RID: 635
	public GameObject ObjNoIdeas;

	// Token: 0x0400027C RID: 636
	public GameObject[] Hairs;

	// Token: 0x0400027D RID: 637
	public GameObject[] HairPages;

	// Token: 0x0400027E RID: 638
	public Animator BoyAnim;

	// Token: 0x0400027F RID: 639
	public GameObject[] Top;

	// Token: 0x04000280 RID: 640
	public GameObject[] Bottom;

	// Token: 0x04000281 RID: 641
	public GameObject[] Dress;

	// Token: 0x04000282 RID: 642
	public GameObject[] Shoes;

	// Token: 0x04000283 RID: 643
	public GameObject[] jewelry;

	// Token: 0x04000284 RID: 644
	public Sprite[] Eyes;

	// Token: 0x04000285 RID: 645
	public Sprite[] lips;

	// Token: 0x04000286 RID: 646
	public Sprite[] Eyelashes;

	// Token: 0x04000287 RID: 647
	public Sprite[] Stroke;

	// Token: 0x04000288 RID: 648
	public Sprite[] Flourish;

	// Token: 0x04000289 RID: 649
	public Sprite[] NoIdeas;

	// Token: 0x0400028A RID: 650
	public Animator[] Anim;

	// Token: 0x0400028B RID: 651
	public GameObject ToDisableTop;

	// Token: 0x0400028C RID: 652
	public GameObject ToDisableBottom;

	// Token: 0x0400028D RID: 653
	public DressUpManager dressUpmanager;
}
