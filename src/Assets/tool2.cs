using System;
using System.Collections.Generic;
using UnityEngine;

// Token: 0x02000026 RID: 38
public class tool2 : MonoBehaviour
{
	// Token: 0x0600011A RID: 282 RVA: 0x00003B19 File Offset: 0x00001F19
	private void Awake()
	{
		// controller is set in the Inspector rather than found by name, and it must be set before
		// Awake.
		this.MySprite = base.gameObject.GetComponent<SpriteRenderer>();
		this.StartSprite = this.MySprite.sprite;
		this.controller.ControlArrow("end", this.ArrowInt, true);
	}

	// Token: 0x0600011B RID: 283 RVA: 0x00003B52 File Offset: 0x00001F52
	private void Update()
	{
		this.Drag();
	}

	// Token: 0x0600011C RID: 284 RVA: 0x00005624 File Offset: 0x00003A24
	private void Drag()
	{
		if (this.canDrag)
		{
			Vector3 position = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);
			Vector3 pointer = Camera.main.ScreenToWorldPoint(position) + this.offset;
			base.transform.position = new Vector3(pointer.x, pointer.y, base.transform.position.z);
		}
	}

	// Token: 0x0600011D RID: 285 RVA: 0x000056A8 File Offset: 0x00003AA8
	private void OnMouseDown()
	{
		// The offset keeps the grab point fixed relative to the pointer while dragging.
		this.offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
		this.SortTarget();
	}

	// Token: 0x0600011E RID: 286 RVA: 0x00003B5A File Offset: 0x00001F5A
	private void OnMouseUp()
	{
		// Releasing the mouse restores the sprite the tool had at Awake.
		this.MySprite.sprite = this.StartSprite;
	}

	// Token: 0x0600011F RID: 287 RVA: 0x00005708 File Offset: 0x00003B08
	private void SortTarget()
	{
		// Picks the nearest target within RADIUS (0.2) whose renderer is still on. On equal
		// distances the earlier index wins. Finished targets are hidden and excluded, so each one
		// counts once.
		if (this.Targets.Count != 0)
		{
			float nearestDistance = float.MaxValue;
			int nearest = -1;
			for (int i = 0; i < this.Targets.Count; i++)
			{
				float distance = Vector2.Distance(this.Pivot.position, this.Targets[i].transform.position);
				if (distance <= this.RADIUS && distance < nearestDistance && this.Targets[i].GetComponent<SpriteRenderer>().enabled)
				{
					nearestDistance = distance;
					nearest = i;
				}
			}
			if (nearest >= 0)
			{
				this.UseTool(this.Targets[nearest]);
			}
		}
	}

	// Token: 0x06000120 RID: 288 RVA: 0x00003B6C File Offset: 0x00001F6C
	private void UseTool(GameObject target)
	{
		this.MySprite.sprite = this.toolInUseSprite;
		// Disabling the renderer marks this target as done for SortTarget.
		target.GetComponent<SpriteRenderer>().enabled = false;
		this.TargetDone++;
		// The tool finishes once every target has been used.
		if (this.TargetDone >= this.Targets.Count)
		{
			this.OnDone();
		}
	}

	// Token: 0x06000121 RID: 289 RVA: 0x000057BC File Offset: 0x00003BBC
	private void OnDone()
	{
		// The tool hides its arrow, stops dragging, hides itself, shows the Next button and sets
		// BoyAnim State 2.
		this.controller.ControlArrow("end", this.ArrowInt, false);
		this.canDrag = false;
		base.gameObject.SetActive(false);
		this.BtnNext.SetActive(true);
		this.controller.BoyAnim.SetInteger("State", 2);
	}

	// Token: 0x0400038F RID: 911
	public List<GameObject> Targets;

	// Token: 0x04000390 RID: 912
	private int TargetDone;

	// Token: 0x04000391 RID: 913
	public GameObject BtnNext;

	// Token: 0x04000392 RID: 914
	public bool canDrag;

	// Token: 0x04000393 RID: 915
	public Transform Pivot;

	// Token: 0x04000394 RID: 916
	public GameController controller;

	// Token: 0x04000395 RID: 917
	public Vector3 startPosition;

	// Token: 0x04000396 RID: 918
	private Vector3 screenPoint;

	// Token: 0x04000397 RID: 919
	private Vector3 offset;

	// Token: 0x04000398 RID: 920
	private float RADIUS = 0.2f;

	// Token: 0x04000399 RID: 921
	private float TempTargetDist;

	// Token: 0x0400039A RID: 922
	public Sprite toolInUseSprite;

	// Token: 0x0400039B RID: 923
	private Sprite StartSprite;

	// Token: 0x0400039C RID: 924
	private SpriteRenderer MySprite;

	// Token: 0x0400039D RID: 925
	public int ArrowInt;
}
