/*
 * Shows and hides one evolution panel through two button callbacks.
 */
using UnityEngine;

public class PanelEvo : MonoBehaviour
{
    public GameObject panelEvo;
    public void ActivePanelEvo()
    {
        panelEvo.SetActive(true);
    }
    public void CloseActivePanelEvo()
    {
        panelEvo.SetActive(false);
    }
}
