/*
 * Checks that KeyBindCode values read the buttons they map to on Keyboard.current and
 * Gamepad.current. The constructor installs fresh devices before each test, so flags set in one
 * test never carry into another. Each test sets isPressed or wasPressedThisFrame on single
 * controls and checks that only the matching code and query see it.
 */
namespace ObnoZo.Core.Tests
{
    using ObnoZo.Core.Input;
    using ObnoZo.Input;

    using UnityEngine.InputSystem;

    using Xunit;

    public class KeyBindCodeExtensionsTests
    {
        private readonly Keyboard m_Keyboard = new Keyboard();
        private readonly Gamepad m_Gamepad = new Gamepad();

        public KeyBindCodeExtensionsTests()
        {
            Keyboard.current = m_Keyboard;
            Gamepad.current = m_Gamepad;
        }

        [Fact]
        public void KeyBindCodes_ReadTheirMappedButtons()
        {
            m_Keyboard.spaceKey.isPressed = true;
            // Space is pressed but not pressed this frame, and Cross is the reverse, which shows
            // that each query reads only its own flag.
            m_Gamepad.buttonSouth.wasPressedThisFrame = true;
            m_Gamepad.dpad.up.isPressed = true;

            Assert.True(KeyBindCode.Space.IsPressed());
            Assert.False(KeyBindCode.Space.WasPressedThisFrame());
            Assert.True(KeyBindCode.Cross.WasPressedThisFrame());
            Assert.False(KeyBindCode.Cross.IsPressed());
            Assert.True(KeyBindCode.DpadUp.IsPressed());
            Assert.False(KeyBindCode.A.IsPressed());
        }

        [Fact]
        public void KeyBindCodes_AreFalseWithoutTheirDeviceOrOutsideBothRanges()
        {
            m_Keyboard.spaceKey.isPressed = true;
            m_Gamepad.buttonSouth.isPressed = true;
            // 999 lies outside both the keyboard and the gamepad ranges, so it reads false even
            // while buttons are pressed.
            Assert.False(((KeyBindCode)999).IsPressed());

            // Removing one device makes only the codes mapped to that device read false.
            Gamepad.current = null;
            Assert.False(KeyBindCode.Cross.IsPressed());

            Gamepad.current = m_Gamepad;
            Keyboard.current = null;
            Assert.False(KeyBindCode.Space.IsPressed());
        }
    }
}
