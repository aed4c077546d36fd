/*
 * Bit flags for allowed movement axes; Both equals 3, combining both bits.
 */
using System;
namespace CnControls
{
    [Flags]
    public enum ControlMovementDirection
    {
        Horizontal = 1 << 0,
        Vertical = 1 << 1,
        Both = Horizontal | Vertical,
    }
}
