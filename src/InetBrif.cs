/*
 * Shows an internet notice panel on start until the player picks NeverVisible, which stores 1
 * under "inetBrif" so that later starts skip the panel. inetPanelClose only hides it for the
 * current run. The class also opens and closes a separate shield briefing panel.
 */
using UnityEngine;

public class InetBrif : MonoBehaviour
{
    public GameObject inetPanel;
    public GameObject ShieldBriffpanel;

    private int a;
    private void Awake()
    {
        if(PlayerPrefs.HasKey("inetBrif"))
        {
            a = PlayerPrefs.GetInt("inetBrif");
        }
    }

    private void Start()
    {
        if(a == 0)
        {
            inetPanel.SetActive(true);
        }
    }

    public void inetPanelClose()
    {
        inetPanel.SetActive(false);
    }

    public void NeverVisible()
    {
        inetPanel.SetActive(false);
        a = 1;
        PlayerPrefs.SetInt("inetBrif", a);
    }

    public void ShieldBriff()
    {
        ShieldBriffpanel.SetActive(true);
    }
    public void ShieldBriffClose()
    {
        ShieldBriffpanel.SetActive(false);
    }
}
