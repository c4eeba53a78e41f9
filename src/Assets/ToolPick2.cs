using UnityEngine;

// Token: 0x02000040 RID: 64
public class ToolPick2 : MonoBehaviour
{
	// Token: 0x06000195 RID: 405 RVA: 0x00003FE7 File Offset: 0x000023E7
	private void Awake()
	{
		this.Tool.SetActive(false);
	}

	// Token: 0x06000196 RID: 406 RVA: 0x00003FF5 File Offset: 0x000023F5
	public void PickTool()
	{
		this.Tool.SetActive(true);
		this.Tool.GetComponent<tool2>().canDrag = true;
	}

	// Token: 0x04000445 RID: 1093
	public GameObject Tool;
}
