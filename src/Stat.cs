/*
 * Holds a serialized current and maximum value and mirrors every change into a BarScript.
 */
using UnityEngine;

[System.Serializable]
public class Stat 
{
    [SerializeField]
    private BarScript bar;

    [SerializeField]
    private float maxVal;

    [SerializeField]
    private float currentVal;

    public float CurrentVal
    {
        get
        {
            return currentVal;
        }
        set
        {
            // Clamps to 0..MaxVal before updating the bar: with MaxVal 100, setting 130 stores 100
            // and setting -5 stores 0.
            this.currentVal = Mathf.Clamp( value, 0, MaxVal );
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
    /// Pushes the serialized values through the setters so the bar matches them; MaxVal goes first
    /// because the CurrentVal setter clamps against it.
    /// </summary>
    public void Initialize()
    {
        this.MaxVal = maxVal;
        this.CurrentVal = currentVal;
    }
}
