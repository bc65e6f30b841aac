// Stand-in for the Input System's DpadControl: its four directions as buttons.
namespace UnityEngine.InputSystem.Controls
{
    public class DpadControl
    {
        public ButtonControl up { get; } = new ButtonControl();
        public ButtonControl down { get; } = new ButtonControl();
        public ButtonControl left { get; } = new ButtonControl();
        public ButtonControl right { get; } = new ButtonControl();
    }
}
