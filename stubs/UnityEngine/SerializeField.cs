// Stand-in for Unity's UnityEngine.SerializeField: marks a private field that the scene fills.
using System;

namespace UnityEngine
{
    [AttributeUsage( AttributeTargets.Field )]
    public class SerializeField : Attribute
    {
    }
}
