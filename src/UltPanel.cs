/*
 * Opens and closes five panels, tpUlt1 to tpUlt5, through paired public methods meant for UI
 * buttons. Each method touches only its own panel, so several panels can be open at once.
 */
using UnityEngine;

public class UltPanel : MonoBehaviour
{
    public GameObject tpUlt1;
    public GameObject tpUlt2;
    public GameObject tpUlt3;
    public GameObject tpUlt4;
    public GameObject tpUlt5;

	// Use this for initialization
	public void Start ()
    {
		
	}

    // Update is called once per frame
    public void Update ()
    {
		
	}

    /// <summary>
    /// Activating a panel that is already active changes nothing, so repeated clicks have no
    /// further effect.
    /// </summary>
    public void Ult1()
    {
        tpUlt1.SetActive(true);
    }
    /// <summary>
    /// Closing affects only tpUlt1, even if other panels are open.
    /// </summary>
    public void Ult1Close()
    {
        tpUlt1.SetActive(false);
    }
    public void Ult2()
    {
        tpUlt2.SetActive(true);
    }
    public void Ult2Close()
    {
        tpUlt2.SetActive(false);
    }

    public void Ult3()
    {
        tpUlt3.SetActive(true);
    }
    public void Ult3Close()
    {
        tpUlt3.SetActive(false);
    }

    public void Ult4()
    {
        tpUlt4.SetActive(true);
    }
    public void Ult4Close()
    {
        tpUlt4.SetActive(false);
    }

    public void Ult5()
    {
        tpUlt5.SetActive(true);
    }
    public void Ult5Close()
    {
        tpUlt5.SetActive(false);
    }
}
