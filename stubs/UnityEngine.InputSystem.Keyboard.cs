// Stand-in for the Input System's Keyboard: current is null while no keyboard is present, and the
// example or a test sets it.
namespace UnityEngine.InputSystem
{
    using UnityEngine.InputSystem.Controls;

    public class Keyboard
    {
        /// <summary>
        /// Any caller can set this, so a test can install a keyboard or null. In the Input System
        /// the setter is private, and a keyboard becomes current through MakeCurrent or when it is
        /// added.
        /// </summary>
        public static Keyboard current { get; set; }

        /// <summary>
        /// Each key is a plain ButtonControl created once with the keyboard and changed only by
        /// whoever sets its flags. In the Input System, keys such as aKey are KeyControl objects
        /// read from device state, and the class has more keys than this one.
        /// </summary>
        public ButtonControl aKey { get; } = new ButtonControl();
        public ButtonControl bKey { get; } = new ButtonControl();
        public ButtonControl cKey { get; } = new ButtonControl();
        public ButtonControl dKey { get; } = new ButtonControl();
        public ButtonControl eKey { get; } = new ButtonControl();
        public ButtonControl fKey { get; } = new ButtonControl();
        public ButtonControl gKey { get; } = new ButtonControl();
        public ButtonControl hKey { get; } = new ButtonControl();
        public ButtonControl iKey { get; } = new ButtonControl();
        public ButtonControl jKey { get; } = new ButtonControl();
        public ButtonControl kKey { get; } = new ButtonControl();
        public ButtonControl lKey { get; } = new ButtonControl();
        public ButtonControl mKey { get; } = new ButtonControl();
        public ButtonControl nKey { get; } = new ButtonControl();
        public ButtonControl oKey { get; } = new ButtonControl();
        public ButtonControl pKey { get; } = new ButtonControl();
        public ButtonControl qKey { get; } = new ButtonControl();
        public ButtonControl rKey { get; } = new ButtonControl();
        public ButtonControl sKey { get; } = new ButtonControl();
        public ButtonControl tKey { get; } = new ButtonControl();
        public ButtonControl uKey { get; } = new ButtonControl();
        public ButtonControl vKey { get; } = new ButtonControl();
        public ButtonControl wKey { get; } = new ButtonControl();
        public ButtonControl xKey { get; } = new ButtonControl();
        public ButtonControl yKey { get; } = new ButtonControl();
        public ButtonControl zKey { get; } = new ButtonControl();
        public ButtonControl digit1Key { get; } = new ButtonControl();
        public ButtonControl digit2Key { get; } = new ButtonControl();
        public ButtonControl digit3Key { get; } = new ButtonControl();
        public ButtonControl digit4Key { get; } = new ButtonControl();
        public ButtonControl digit5Key { get; } = new ButtonControl();
        public ButtonControl digit6Key { get; } = new ButtonControl();
        public ButtonControl digit7Key { get; } = new ButtonControl();
        public ButtonControl digit8Key { get; } = new ButtonControl();
        public ButtonControl digit9Key { get; } = new ButtonControl();
        public ButtonControl digit0Key { get; } = new ButtonControl();
        public ButtonControl f1Key { get; } = new ButtonControl();
        public ButtonControl f2Key { get; } = new ButtonControl();
        public ButtonControl f3Key { get; } = new ButtonControl();
        public ButtonControl f4Key { get; } = new ButtonControl();
        public ButtonControl f5Key { get; } = new ButtonControl();
        public ButtonControl f6Key { get; } = new ButtonControl();
        public ButtonControl f7Key { get; } = new ButtonControl();
        public ButtonControl f8Key { get; } = new ButtonControl();
        public ButtonControl f9Key { get; } = new ButtonControl();
        public ButtonControl f10Key { get; } = new ButtonControl();
        public ButtonControl f11Key { get; } = new ButtonControl();
        public ButtonControl f12Key { get; } = new ButtonControl();
        public ButtonControl escapeKey { get; } = new ButtonControl();
        public ButtonControl tabKey { get; } = new ButtonControl();
        public ButtonControl capsLockKey { get; } = new ButtonControl();
        public ButtonControl ctrlKey { get; } = new ButtonControl();
        public ButtonControl shiftKey { get; } = new ButtonControl();
        public ButtonControl altKey { get; } = new ButtonControl();
        public ButtonControl deleteKey { get; } = new ButtonControl();
        public ButtonControl spaceKey { get; } = new ButtonControl();
        public ButtonControl enterKey { get; } = new ButtonControl();
        public ButtonControl backspaceKey { get; } = new ButtonControl();
        public ButtonControl pageUpKey { get; } = new ButtonControl();
        public ButtonControl pageDownKey { get; } = new ButtonControl();
        public ButtonControl upArrowKey { get; } = new ButtonControl();
        public ButtonControl downArrowKey { get; } = new ButtonControl();
        public ButtonControl leftArrowKey { get; } = new ButtonControl();
        public ButtonControl rightArrowKey { get; } = new ButtonControl();
    }
}
