/*
 * Cooldown bar: while button is not interactable, the attached Image drains from full to empty
 * over timeAmt seconds, then the button is unlocked and falseBar shown again.
 */
using UnityEngine.UI;
using UnityEngine;

public class FireBar : MonoBehaviour
{
    public static FireBar instance;
    Image fillImg;
    public float timeAmt;
    private float time;
    public Button button;
    public GameObject falseBar;
    int a;
    private void Awake()
    {
    }
        void Start( )
    {
        // Overrides any inspector value, so the cooldown is 60 seconds; 15 seconds after the lock,
        // fill is 45/60 = 0.75.
        timeAmt = 60f;
        fillImg = GetComponent<Image>( );
        time = timeAmt;
        button.interactable = true;
    }

    // Update is called once per frame
    void Update( )
    {
        if ( !button.interactable )
        {
            time -= Time.deltaTime;
            fillImg.fillAmount = time / timeAmt;
        }

        // Image.fillAmount is clamped to 0..1, so once time goes below zero the fill is exactly 0
        // and this reset fires.
        if ( fillImg.fillAmount == 0 )
        {
            fillImg = GetComponent<Image>( );
            time = timeAmt;
            button.interactable = true;
            falseBar.SetActive( true );
        }
    }
}
