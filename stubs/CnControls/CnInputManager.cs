// Stand-in for the on-screen joystick asset's CnControls.CnInputManager: the axes that the joystick,
// played by the example or a test, has set.
using System.Collections.Generic;

namespace CnControls
{
    public static class CnInputManager
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>( );

        /// <summary>
        /// 0 for an axis the joystick has not set.
        /// </summary>
        public static float GetAxis( string axisName )
        {
            return axes.TryGetValue( axisName, out float value ) ? value : 0f;
        }

        /// <summary>
        /// What the joystick does when it is moved.
        /// </summary>
        public static void SetAxis( string axisName, float value )
        {
            axes[axisName] = value;
        }
    }
}
