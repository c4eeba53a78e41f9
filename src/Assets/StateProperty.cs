using UnityEngine;

// Token: 0x02000037 RID: 55
public class StateProperty : MonoBehaviour
{
	// Token: 0x06000172 RID: 370 RVA: 0x00007E94 File Offset: 0x00006294
	private void Awake()
	{
		// Objects are deactivated before others are activated, so an object in both lists ends up
		// active. The girlAwake check sees the result of these toggles.
		foreach (GameObject toDeactive in this.ToDeactive)
		{
			toDeactive.SetActive(false);
		}
		foreach (GameObject toActive in this.ToActive)
		{
			toActive.SetActive(true);
		}
		if (this.girlAwake != null && this.girlAwake.activeInHierarchy)
		{
			this.OnGirlAwake();
		}
	}

	// Token: 0x06000173 RID: 371 RVA: 0x00003E5A File Offset: 0x0000225A
	public void OnGirlAwake()
	{
		// Swaps the Next button for the Show button. Either may be left unset.
		if (this.BtnNext != null)
		{
			this.BtnNext.SetActive(false);
		}
		if (this.BtnShow != null)
		{
			this.BtnShow.SetActive(true);
		}
	}

	// Token: 0x04000401 RID: 1025
	public GameObject[] ToDeactive;

	// Token: 0x04000402 RID: 1026
	public GameObject[] ToActive;

	// Token: 0x04000403 RID: 1027
	public GameObject BtnNext;

	// Token: 0x04000404 RID: 1028
	public GameObject BtnShow;

	// Token: 0x04000405 RID: 1029
	public GameObject girlAwake;
}
