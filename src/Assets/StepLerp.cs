using UnityEngine;

// Token: 0x02000039 RID: 57
public class StepLerp : MonoBehaviour
{
	// Token: 0x0600017B RID: 379 RVA: 0x00003E8C File Offset: 0x0000228C
	private void Awake()
	{
		this.myRenderer = base.GetComponent<SpriteRenderer>();
	}

	// Token: 0x0600017C RID: 380 RVA: 0x00008064 File Offset: 0x00006464
	public void Use(float progress, bool ingrement)
	{
		if (ingrement)
		{
			this.myRenderer.color = new Color(1f, 1f, 1f, progress);
		}
		else
		{
			this.myRenderer.color = new Color(1f, 1f, 1f, 1f - progress);
			if (this.b != null)
			{
				foreach (SpriteRenderer spriteRenderer in this.b)
				{
					spriteRenderer.color = this.myRenderer.color;
				}
			}
		}
	}

	// Token: 0x04000417 RID: 1047
	public SpriteRenderer[] b;

	// Token: 0x04000418 RID: 1048
	private SpriteRenderer myRenderer;
}
