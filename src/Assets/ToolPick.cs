using UnityEngine;

// Token: 0x0200003E RID: 62
public class ToolPick : MonoBehaviour
{
	// Token: 0x06000190 RID: 400 RVA: 0x00008674 File Offset: 0x00006A74
	private void Awake()
	{
		this.controller = GameObject.Find("GameController").GetComponent<GameController>();
		this.toolPickAnim = base.gameObject.GetComponent<Animator>();
		// A picker that starts selectable begins its "Scale" animation right away.
		if (this.CanChoise)
		{
			this.toolPickAnim.SetBool("Scale", true);
		}
	}

	// Token: 0x06000191 RID: 401 RVA: 0x000086C4 File Offset: 0x00006AC4
	public void ChoiceTool(int i)
	{
		// Each pick is one-shot because CanChoise is cleared afterwards. The previous tool's
		// EnabledNext sets it again. i must index allTools.
		if (this.CanChoise)
		{
			this.MyTool = this.controller.allTools[i].GetComponent<Tool>();
			this.MyTool.myToolPick = this;
			this.MyTool.canDrag = true;
			this.controller.ChoiceTool(i);
			this.toolPickAnim.SetBool("Scale", false);
			this.CanChoise = false;
		}
	}

	// Token: 0x06000192 RID: 402 RVA: 0x00003FB8 File Offset: 0x000023B8
	private void FixedUpdate()
	{
		// The start arrow follows CanChoise on every physics step.
		this.controller.ControlArrow("start", this.ArrowInt, this.CanChoise);
	}

	// Token: 0x0400043E RID: 1086
	private GameController controller;

	// Token: 0x0400043F RID: 1087
	private Animator toolPickAnim;

	// Token: 0x04000440 RID: 1088
	public Animator NextPickTool;

	// Token: 0x04000441 RID: 1089
	public bool CanChoise;

	// Token: 0x04000442 RID: 1090
	private Tool MyTool;

	// Token: 0x04000443 RID: 1091
	public int ArrowInt;
}
