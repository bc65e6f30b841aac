// Stand-in for the Input System's Gamepad: current is null while no gamepad is present, and the
// example or a test sets it.
namespace UnityEngine.InputSystem
{
    using UnityEngine.InputSystem.Controls;

    /// <summary>
    /// Any code may set current in this stub, unlike the Input System, which sets it itself when a
    /// gamepad is made current.
    /// </summary>
    public class Gamepad
    {
        public static Gamepad current { get; set; }

        public DpadControl dpad { get; } = new DpadControl();
        public ButtonControl buttonNorth { get; } = new ButtonControl();
        public ButtonControl buttonSouth { get; } = new ButtonControl();
        public ButtonControl buttonWest { get; } = new ButtonControl();
        public ButtonControl buttonEast { get; } = new ButtonControl();
        public ButtonControl rightShoulder { get; } = new ButtonControl();
        public ButtonControl rightTrigger { get; } = new ButtonControl();
        public ButtonControl leftShoulder { get; } = new ButtonControl();
        public ButtonControl leftTrigger { get; } = new ButtonControl();
        public ButtonControl startButton { get; } = new ButtonControl();
        public ButtonControl selectButton { get; } = new ButtonControl();
        public ButtonControl rightStickButton { get; } = new ButtonControl();
        public ButtonControl leftStickButton { get; } = new ButtonControl();
    }
}
