/*
 * Cooldown bar like FireBar whose length shrinks with the EvoUltStorm.EvoStorm level. Awake
 * captures the level, Start turns it into timeAmt, and Update drains the attached Image while
 * button is locked and unlocks it when the fill reaches 0.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class VihrBar : MonoBehaviour
{
    public static VihrBar instance;
    Image fillImg;
    public float timeAmt;
    private float time;
    public Button button;
    public GameObject falseBar;
    int a;
    private void Awake()
    {
        a = EvoUltStorm.EvoStorm;
    }
    // Start is called before the first frame update
    void Start( )
    {
        // Levels 0 to 3 give 60, 50, 40 and 30 seconds; any other level keeps the inspector value
        // of timeAmt.
        if ( a == 0 )
        {
            timeAmt = 60f;
        }

        if ( a == 1 )
        {
            timeAmt = 50f;
        }

        if ( a == 2 )
        {
            timeAmt = 40f;
        }

        if ( a == 3 )
        {
            timeAmt = 30f;
        }
        // RangeForMagic.aaa == 1 forces the shortest 30-second cooldown whatever the level.
        if ( RangeForMagic.aaa == 1 )
        {
            timeAmt = 30f;
        }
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
            // At level 2 (40 seconds), 10 seconds after the lock the fill is 30/40 = 0.75.
            fillImg.fillAmount = time / timeAmt;
        }

        // fillAmount is clamped to 0..1, so the fill is exactly 0 once time goes negative, which
        // resets time and unlocks the button.
        if ( fillImg.fillAmount == 0 )
        {
            fillImg = GetComponent<Image>( );
            time = timeAmt;
            button.interactable = true;
            falseBar.SetActive( true );
        }
    }
}
