using UnityEngine;

// Token: 0x0200002E RID: 46
public class HairBack : MonoBehaviour
{
	// Token: 0x0600014B RID: 331 RVA: 0x00003BAC File Offset: 0x00001FAC
	private void Awake()
	{
		base.GetComponent<SpriteRenderer>().material = this.HairUp.material;
	}

	// Token: 0x0600014C RID: 332 RVA: 0x00007AA0 File Offset: 0x00005EA0
	public void CheckColor()
	{
		if (base.GetComponent<SpriteRenderer>().material != this.HairUp.material)
		{
			base.GetComponent<SpriteRenderer>().material = this.HairUp.material;
		}
	}

	// Token: 0x040003B3 RID: 947
	public SpriteRenderer HairUp;
}
