using UnityEngine;
using UnityEngine.UI;

// Token: 0x0200002A RID: 42
public class ColorPicker : MonoBehaviour
{
	// Token: 0x0600012E RID: 302 RVA: 0x00003B8E File Offset: 0x00001F8E
	private void Start()
	{
	}

	// Token: 0x0600012F RID: 303 RVA: 0x00003B90 File Offset: 0x00001F90
	private void Update()
	{
	}
}
