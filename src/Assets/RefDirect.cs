using UnityEngine;

public class RefDirect : MonoBehaviour
{
	public void TryShowRefButtons()
	{
		foreach (GameObject gameObject in this.RefButtons)
		{
			gameObject.SetActive(true);
		}
	}

	public GameObject[] RefButtons;
}
