// Stand-in for Unity's UnityEngine.Animator: keeps layer weights, speed and the triggers set, in order; nothing is
// animated.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<int, float> weights = new Dictionary<int, float>( );
        readonly List<string> triggers = new List<string>( );

        public float speed { get; set; } = 1f;

        /// <summary>
        /// The layers given a weight, which the example prints.
        /// </summary>
        public IEnumerable<int> weightedLayers => weights.Keys;

        /// <summary>
        /// Every trigger set, in order, which the example prints.
        /// </summary>
        public IReadOnlyList<string> triggersSet => triggers;

        public void SetLayerWeight( int layerIndex, float weight )
        {
            weights[layerIndex] = weight;
        }

        public float GetLayerWeight( int layerIndex )
        {
            return weights.TryGetValue( layerIndex, out float weight ) ? weight : 0f;
        }

        public void SetTrigger( string name )
        {
            triggers.Add( name );
        }

        /// <summary>
        /// A trigger reads true once set, as no state machine consumes it here.
        /// </summary>
        public bool GetBool( string name )
        {
            return triggers.Contains( name );
        }
    }
}
