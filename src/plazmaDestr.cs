/*
 * Removes this object on touching a Knife- or Player-tagged collider.
 */
using UnityEngine;

public class plazmaDestr : MonoBehaviour {
	void OnTriggerEnter2D(Collider2D other){
		if (other.CompareTag ("Knife")) {
			Destroy (gameObject);
		}
		if (other.CompareTag ("Player")) {
			Destroy (gameObject);
		}
	}
}
