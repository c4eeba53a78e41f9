/*
 * Turns on every object in RefButtons when TryShowRefButtons is called.
 */
using UnityEngine;

public class RefDirect : MonoBehaviour
{
	public void TryShowRefButtons()
	{
		foreach (GameObject refButton in this.RefButtons)
		{
			refButton.SetActive(true);
		}
	}

	public GameObject[] RefButtons;
}
