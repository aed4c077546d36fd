/*
 * Button handlers that show or hide the map panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mapmenu : MonoBehaviour {
    public GameObject panelMap;
    void Start () {
		
	}
	void Update () {
		
	}
    public void MapPanGo()
    {
        panelMap.SetActive(true);
    }
    public void MapPanClose()
    {
        panelMap.SetActive(false);
    }
}
