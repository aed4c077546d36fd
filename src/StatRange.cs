using UnityEngine;

/// <summary>
/// Range energy for UseRangeForMagic. Unlike Stat it is not clamped, so it can pass below 0 and above
/// the maximum.
/// </summary>
[System.Serializable]
public class StatRange
{
    [SerializeField]
    private BarScript bar;

    [SerializeField]
    private float maxVal;

    [SerializeField]
    private float currentVal;

    public float CurentVal
    {
        get
        {
            return currentVal;
        }
        set
        {
            this.currentVal = value;
            bar.Value = currentVal;
        }
    }

    public float MaxVal
    {
        get
        {
            return maxVal;
        }
        set
        {
            this.maxVal = value;
            bar.MaxValue = maxVal;
        }
    }

    /// <summary>
    /// Sends the serialized values through the setters so the bar matches them before first use.
    /// </summary>
    public void Initialize()
    {
        this.MaxVal = maxVal;
        this.CurentVal = currentVal;
    }
}
