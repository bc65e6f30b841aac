// Stand-in for the Input System's ButtonControl: device state that the example or a test sets.
namespace UnityEngine.InputSystem.Controls
{
    public class ButtonControl
    {
        public bool isPressed { get; set; }

        public bool wasPressedThisFrame { get; set; }
    }
}
