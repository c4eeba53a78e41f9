using UnityEngine;

// Token: 0x02000035 RID: 53
[ExecuteInEditMode]
public class RGB2HSVShaderEx : MonoBehaviour
{
	// Token: 0x06000167 RID: 359 RVA: 0x00007E54 File Offset: 0x00006254
	private void Start()
	{
		// Because of ExecuteInEditMode this also runs in the editor. Using .material gives the
		// renderer its own material instance.
		base.GetComponent<SpriteRenderer>().material.SetColor("_Color", this.Color);
	}

	// Token: 0x040003F8 RID: 1016
	public Color Color = Color.white;
}
