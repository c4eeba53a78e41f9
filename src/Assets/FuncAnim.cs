using UnityEngine;
using UnityEngine.UI;

// Token: 0x0200002C RID: 44
public class FuncAnim : MonoBehaviour
{
	// Token: 0x0600013E RID: 318 RVA: 0x00003BC2 File Offset: 0x00001FC2
	private void EnabledBtnNext()
	{
		this.BtnNext.SetActive(true);
	}

	// Token: 0x0600013F RID: 319 RVA: 0x00003BD0 File Offset: 0x00001FD0
	public void DisableWater()
	{
		this.water.SetActive(false);
	}

	// Token: 0x06000140 RID: 320 RVA: 0x00007AE8 File Offset: 0x00005EE8
	public void EnableBristle()
	{
		// The alpha is applied before it is raised, so successive calls give 0, 0.1, 0.2 and so
		// on. Nothing here caps it at 1.
		this.bristle.color = new Color(1f, 1f, 1f, this.bristleAlpha);
		this.bristleAlpha += 0.1f;
	}

	// Token: 0x06000141 RID: 321 RVA: 0x00003BDE File Offset: 0x00001FDE
	public void UseFalse()
	{
		base.gameObject.GetComponent<Animator>().SetBool("Use", false);
	}

	// Token: 0x06000142 RID: 322 RVA: 0x00003BF6 File Offset: 0x00001FF6
	public void ChangeScene()
	{
		// Whitens the logo at the current index and then advances. With 3 logos, calls 1–3 whiten
		// logos 0, 1 and 2, and later calls only keep counting.
		if (this.SceneIndex <= this.SceneLogo.Length - 1)
		{
			this.SceneLogo[this.SceneIndex].color = Color.white;
		}
		this.SceneIndex++;
	}

	// Token: 0x06000143 RID: 323 RVA: 0x00003C27 File Offset: 0x00002027
	public void PlayAudio(int audioIndex)
	{
		this.audio_manager.PlayAudio(audioIndex);
	}

	// Token: 0x06000144 RID: 324 RVA: 0x00003C35 File Offset: 0x00002035
	public void StopAudio(int audioIndex)
	{
		this.audio_manager.StopAudio(audioIndex);
	}

	// Token: 0x040003B9 RID: 953
	public AudioManager audio_manager;

	// Token: 0x040003BA RID: 954
	public GameObject BtnNext;

	// Token: 0x040003BB RID: 955
	public GameObject water;

	// Token: 0x040003BC RID: 956
	public SpriteRenderer bristle;

	// Token: 0x040003BD RID: 957
	public Image[] SceneLogo;

	// Token: 0x040003BE RID: 958
	private int SceneIndex;

	// Token: 0x040003BF RID: 959
	private float bristleAlpha;
}
