using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI bar behind Stat and StatRange; the image fills to Value / MaxValue.
/// </summary>
public class BarScript : MonoBehaviour
{
    [SerializeField]
    private Image content;

    public float MaxValue { get; set; }

    public float Value
    {
        set
        {
            content.fillAmount = value / MaxValue;
        }
    }
}
