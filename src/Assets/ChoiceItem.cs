using UnityEngine;

public class ChoiceItem : MonoBehaviour
{
	// Token: 0x06000120 RID: 288 RVA: 0x00005B65 File Offset: 0x00003F65
	private void Awake()
	{
		this.dressManager = GameObject.Find("DressUpManager").GetComponent<DressUpManager>();
	}

	// Token: 0x06000121 RID: 289 RVA: 0x00005C7C File Offset: 0x0000407C
	private void OnMouseUp()
	{
		if (this.ItemType == "hair")
		{
			GameObject[] hairs = this.dressManager.Hairs;
			foreach (GameObject gameObject in hairs)
			{
				gameObject.SetActive(false);
			}
			this.dressManager.Hairs[this.ItemNumber].SetActive(true);
			if (this.ItemNumber != 0)
			{
				this.dressManager.Hairs[this.ItemNumber].GetComponent<SpriteRenderer>().material = base.GetComponent<SpriteRenderer>().material;
			}
			HairBack[] componentsInChildren = this.dressManager.Hairs[this.ItemNumber].GetComponentsInChildren<HairBack>();
			if (componentsInChildren.Length > 0)
			{
				foreach (HairBack hairBack in componentsInChildren)
				{
					hairBack.CheckColor();
				}
			}
		}
		else if (this.ItemType == "top")
		{
			GameObject[] top = this.dressManager.Top;
			foreach (GameObject gameObject2 in top)
			{
				gameObject2.SetActive(false);
			}
			GameObject[] dress = this.dressManager.Dress;
			foreach (GameObject gameObject3 in dress)
			{
				gameObject3.SetActive(false);
			}
			this.dressManager.Top[this.ItemNumber].SetActive(true);
			this.dressManager.Top[this.ItemNumber].GetComponent<SpriteRenderer>().material = base.GetComponent<SpriteRenderer>().material;
			if (this.dressManager.ToDisableTop != null)
			{
				this.dressManager.ToDisableTop.SetActive(false);
			}
			this.ClothedCheck();
		}
		else if (this.ItemType == "bottom")
		{
			GameObject[] bottom = this.dressManager.Bottom;
			foreach (GameObject gameObject4 in bottom)
			{
				gameObject4.SetActive(false);
			}
			GameObject[] dress2 = this.dressManager.Dress;
			foreach (GameObject gameObject5 in dress2)
			{
				gameObject5.SetActive(false);
			}
			this.dressManager.Bottom[this.ItemNumber].SetActive(true);
			this.dressManager.Bottom[this.ItemNumber].GetComponent<SpriteRenderer>().material = base.GetComponent<SpriteRenderer>().material;
			if (this.dressManager.ToDisableBottom != null)
			{
				this.dressManager.ToDisableBottom.SetActive(false);
			}
			this.ClothedCheck();
		}
		else if (this.ItemType == "dress")
		{
			GameObject[] dress3 = this.dressManager.Dress;
			foreach (GameObject gameObject6 in dress3)
			{
				gameObject6.SetActive(false);
			}
			GameObject[] bottom2 = this.dressManager.Bottom;
			foreach (GameObject gameObject7 in bottom2)
			{
				gameObject7.SetActive(false);
			}
			GameObject[] top2 = this.dressManager.Top;
			foreach (GameObject gameObject8 in top2)
			{
				gameObject8.SetActive(false);
			}
			this.dressManager.Dress[this.ItemNumber].SetActive(true);
			if (this.dressManager.ToDisableTop != null)
			{
				this.dressManager.ToDisableTop.SetActive(false);
			}
			this.dressManager.Dress[this.ItemNumber].GetComponent<SpriteRenderer>().material = base.GetComponent<SpriteRenderer>().material;
		}
		else if (this.ItemType == "shoes")
		{
			GameObject[] shoes = this.dressManager.Shoes;
			foreach (GameObject gameObject9 in shoes)
			{
				gameObject9.SetActive(false);
			}
			this.dressManager.Shoes[this.ItemNumber].SetActive(true);
			this.dressManager.Shoes[this.ItemNumber].GetComponent<SpriteRenderer>().material = base.GetComponent<SpriteRenderer>().material;
		}
		else if (this.ItemType == "jewelry")
		{
			GameObject[] jewelry = this.dressManager.jewelry;
			foreach (GameObject gameObject10 in jewelry)
			{
				gameObject10.SetActive(false);
			}
			this.dressManager.jewelry[this.ItemNumber].SetActive(true);
		}
	}

	// Token: 0x06000122 RID: 290 RVA: 0x00006134 File Offset: 0x00004534
	private void ClothedCheck()
	{
		this.bottom_clothed = false;
		this.top_clothed = false;
		foreach (GameObject gameObject in this.dressManager.Top)
		{
			if (gameObject.activeSelf)
			{
				this.top_clothed = true;
			}
		}
		foreach (GameObject gameObject2 in this.dressManager.Bottom)
		{
			if (gameObject2.activeSelf)
			{
				this.bottom_clothed = true;
			}
		}
		if (this.dressManager.ToDisableBottom != null && !this.bottom_clothed)
		{
			this.dressManager.ToDisableBottom.SetActive(true);
		}
		if (this.dressManager.ToDisableTop != null && !this.top_clothed)
		{
			this.dressManager.ToDisableTop.SetActive(true);
		}
	}

	// Token: 0x04000378 RID: 888
	private DressUpManager dressManager;

	// Token: 0x04000380 RID: 896
	public string ItemType;

	// Token: 0x04000381 RID: 897
	public int ItemNumber;

	// Token: 0x04000383 RID: 899
	private bool bottom_clothed = true;

	// Token: 0x04000384 RID: 900
	private bool top_clothed = true;
}
