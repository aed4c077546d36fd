using UnityEngine;

public class minibossdie : MonoBehaviour {
	public GameObject animaDie;
	public Transform inimPos;

	/// <summary>
	/// Each Player contact spawns a new copy of animaDie at inimPos, with no rotation.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.CompareTag ("Player"))
		{
			GameObject pret = Instantiate (animaDie, inimPos.transform.position, Quaternion.identity);
			// Clears the spawned effect after one second.
			Destroy (pret, 1f);
		}
	}
}
