using UnityEngine.UI;
using UnityEngine;

public class TextFade : MonoBehaviour
{
    Text txt;
    Outline oLine;
    // Start is called before the first frame update
    void Start( )
    {
        txt = GetComponent<Text>( );
        oLine = GetComponent<Outline>( );
    }

    // Update is called once per frame
    void Update( )
    {
        // Alpha goes 0 to 1 and back over 5 seconds, e.g. full at Time.time 2.5.
        txt.color = new Color( txt.color.r, txt.color.g, txt.color.b, Mathf.PingPong( Time.time / 2.5f, 1 ) );
        // The outline alpha follows the text alpha so they fade together.
        oLine.effectColor = new Color( oLine.effectColor.r, oLine.effectColor.g, oLine.effectColor.b, txt.color.a );
    }
}
