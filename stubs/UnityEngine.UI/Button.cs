// Stand-in for Unity's UnityEngine.UI.Button: a button that can be enabled (interactable) or disabled.
namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }
}
