/*
 * Clears the collected coin count whenever this object starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrainScore : MonoBehaviour
{
	void Start () {
		GameManager.Instance.CollectedCoins = 0;
	}

	void Update () {
		
	}
}
