/*
 * When the player releases the mouse on this item, it equips the item on the shared
 * DressUpManager. It hides every object in the item's category and shows the one at ItemNumber,
 * usually copying this item's sprite material onto it. Tops and bottoms hide any dress, and a
 * dress hides all tops and bottoms. After a top or bottom is chosen, ClothedCheck shows
 * ToDisableBottom or ToDisableTop again if no bottom or no top is active. Awake must have found
 * the manager first.
 */
using UnityEngine;

public class ChoiceItem : MonoBehaviour
{
	// Token: 0x06000120 RID: 288 RVA: 0x00005B65 File Offset: 0x00003F65
	private void Awake()
	{
		// The manager is found by the object name "DressUpManager", and every branch of OnMouseUp
		// depends on it.
		this.dressManager = GameObject.Find("DressUpManager").GetComponent<DressUpManager>();
	}

	// Token: 0x06000121 RID: 289 RVA: 0x00005C7C File Offset: 0x0000407C
	private void OnMouseUp()
	{
		if (this.ItemType == "hair")
		{
			foreach (GameObject hair in this.dressManager.Hairs)
			{
				hair.SetActive(false);
			}
			this.dressManager.Hairs[this.ItemNumber].SetActive(true);
			// Hair at index 0 keeps its own material, while any other index takes this item's
			// material.
			if (this.ItemNumber != 0)
			{
				this.dressManager.Hairs[this.ItemNumber].GetComponent<SpriteRenderer>().material = base.GetComponent<SpriteRenderer>().material;
			}
			// Back-hair children call CheckColor to copy the front hair's material, so they follow
			// the material just assigned.
			HairBack[] hairBacks = this.dressManager.Hairs[this.ItemNumber].GetComponentsInChildren<HairBack>();
			if (hairBacks.Length > 0)
			{
				foreach (HairBack hairBack in hairBacks)
				{
					hairBack.CheckColor();
				}
			}
		}
		else if (this.ItemType == "top")
		{
			foreach (GameObject top in this.dressManager.Top)
			{
				top.SetActive(false);
			}
			// A top hides every dress but leaves the current bottom as it is.
			foreach (GameObject dress in this.dressManager.Dress)
			{
				dress.SetActive(false);
			}
			this.dressManager.Top[this.ItemNumber].SetActive(true);
			this.dressManager.Top[this.ItemNumber].GetComponent<SpriteRenderer>().material = base.GetComponent<SpriteRenderer>().material;
			if (this.dressManager.ToDisableTop != null)
			{
				this.dressManager.ToDisableTop.SetActive(false);
			}
			// This runs after the new top is shown, so only ToDisableBottom can be shown again
			// here.
			this.ClothedCheck();
		}
		else if (this.ItemType == "bottom")
		{
			foreach (GameObject bottom in this.dressManager.Bottom)
			{
				bottom.SetActive(false);
			}
			foreach (GameObject dress in this.dressManager.Dress)
			{
				dress.SetActive(false);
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
			// A dress hides every top and bottom, and it never calls ClothedCheck.
			foreach (GameObject dress in this.dressManager.Dress)
			{
				dress.SetActive(false);
			}
			foreach (GameObject bottom in this.dressManager.Bottom)
			{
				bottom.SetActive(false);
			}
			foreach (GameObject top in this.dressManager.Top)
			{
				top.SetActive(false);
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
			foreach (GameObject shoe in this.dressManager.Shoes)
			{
				shoe.SetActive(false);
			}
			this.dressManager.Shoes[this.ItemNumber].SetActive(true);
			this.dressManager.Shoes[this.ItemNumber].GetComponent<SpriteRenderer>().material = base.GetComponent<SpriteRenderer>().material;
		}
		else if (this.ItemType == "jewelry")
		{
			foreach (GameObject jewel in this.dressManager.jewelry)
			{
				jewel.SetActive(false);
			}
			// Jewelry only switches which object is visible, with no material copied.
			this.dressManager.jewelry[this.ItemNumber].SetActive(true);
		}
	}

	// Token: 0x06000122 RID: 290 RVA: 0x00006134 File Offset: 0x00004534
	private void ClothedCheck()
	{
		// Both flags are reset on each call, so their true initial values matter only before the
		// first call.
		this.bottom_clothed = false;
		this.top_clothed = false;
		foreach (GameObject top in this.dressManager.Top)
		{
			if (top.activeSelf)
			{
				this.top_clothed = true;
			}
		}
		foreach (GameObject bottom in this.dressManager.Bottom)
		{
			if (bottom.activeSelf)
			{
				this.bottom_clothed = true;
			}
		}
		// This is shown again only when no bottom is active, for example after picking a top while
		// a dress was worn.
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
