/*
 * Maps the game's key-bind codes to Unity Input System buttons, so a bind can be polled as held or
 * as just pressed. Both queries look up the current keyboard or gamepad control for the code and
 * read its state. Any code without a control, or with no device present, counts as not pressed.
 * Lookups run on every call, with nothing cached, so a device plugged in or switched later is
 * picked up at once.
 */
namespace ObnoZo.Core.Input
{
    using ObnoZo.Input;

    using UnityEngine.InputSystem;
    using UnityEngine.InputSystem.Controls;

    internal static class KeyBindCodeExtensions
    {
        /// <summary>
        /// True for every frame the control is held down, and false if no control maps to the code.
        /// </summary>
        public static bool IsPressed(this KeyBindCode keyBindCode)
        {
            var button = GetButtonControl(keyBindCode);

            return button != null && button.isPressed;
        }

        /// <summary>
        /// True only in the frame the control went from released to pressed, so holding a key gives
        /// true once.
        /// </summary>
        public static bool WasPressedThisFrame(this KeyBindCode keyBindCode)
        {
            var button = GetButtonControl(keyBindCode);

            return button != null && button.wasPressedThisFrame;
        }

        /// <summary>
        /// The device is chosen by enum range, so the order of KeyBindCode members matters:
        /// keyboard codes must lie between A and RightArrow, and gamepad codes between Triangle and
        /// LeftThumbstickButton. A code inside a range but missing from its switch falls to the
        /// default arm and yields null, as does any code outside both ranges.
        /// </summary>
        private static ButtonControl GetButtonControl(KeyBindCode keyBindCode)
        {
            // Keyboard
            if (KeyBindCode.A <= keyBindCode && keyBindCode <= KeyBindCode.RightArrow)
            {
                // Keyboard.current is null when no keyboard is present, and the bind then reads as
                // not pressed.
                if (Keyboard.current != null)
                {
                    // Control, Shift and Alt map to the combined controls that count either the
                    // left or the right key. Enter is the main Enter key, not the numpad one.
                    return keyBindCode switch
                    {
                        KeyBindCode.A => Keyboard.current.aKey,
                        KeyBindCode.B => Keyboard.current.bKey,
                        KeyBindCode.C => Keyboard.current.cKey,
                        KeyBindCode.D => Keyboard.current.dKey,
                        KeyBindCode.E => Keyboard.current.eKey,
                        KeyBindCode.F => Keyboard.current.fKey,
                        KeyBindCode.G => Keyboard.current.gKey,
                        KeyBindCode.H => Keyboard.current.hKey,
                        KeyBindCode.I => Keyboard.current.iKey,
                        KeyBindCode.J => Keyboard.current.jKey,
                        KeyBindCode.K => Keyboard.current.kKey,
                        KeyBindCode.L => Keyboard.current.lKey,
                        KeyBindCode.M => Keyboard.current.mKey,
                        KeyBindCode.N => Keyboard.current.nKey,
                        KeyBindCode.O => Keyboard.current.oKey,
                        KeyBindCode.P => Keyboard.current.pKey,
                        KeyBindCode.Q => Keyboard.current.qKey,
                        KeyBindCode.R => Keyboard.current.rKey,
                        KeyBindCode.S => Keyboard.current.sKey,
                        KeyBindCode.T => Keyboard.current.tKey,
                        KeyBindCode.U => Keyboard.current.uKey,
                        KeyBindCode.V => Keyboard.current.vKey,
                        KeyBindCode.W => Keyboard.current.wKey,
                        KeyBindCode.X => Keyboard.current.xKey,
                        KeyBindCode.Y => Keyboard.current.yKey,
                        KeyBindCode.Z => Keyboard.current.zKey,
                        KeyBindCode.Number1 => Keyboard.current.digit1Key,
                        KeyBindCode.Number2 => Keyboard.current.digit2Key,
                        KeyBindCode.Number3 => Keyboard.current.digit3Key,
                        KeyBindCode.Number4 => Keyboard.current.digit4Key,
                        KeyBindCode.Number5 => Keyboard.current.digit5Key,
                        KeyBindCode.Number6 => Keyboard.current.digit6Key,
                        KeyBindCode.Number7 => Keyboard.current.digit7Key,
                        KeyBindCode.Number8 => Keyboard.current.digit8Key,
                        KeyBindCode.Number9 => Keyboard.current.digit9Key,
                        KeyBindCode.Number0 => Keyboard.current.digit0Key,
                        KeyBindCode.F1 => Keyboard.current.f1Key,
                        KeyBindCode.F2 => Keyboard.current.f2Key,
                        KeyBindCode.F3 => Keyboard.current.f3Key,
                        KeyBindCode.F4 => Keyboard.current.f4Key,
                        KeyBindCode.F5 => Keyboard.current.f5Key,
                        KeyBindCode.F6 => Keyboard.current.f6Key,
                        KeyBindCode.F7 => Keyboard.current.f7Key,
                        KeyBindCode.F8 => Keyboard.current.f8Key,
                        KeyBindCode.F9 => Keyboard.current.f9Key,
                        KeyBindCode.F10 => Keyboard.current.f10Key,
                        KeyBindCode.F11 => Keyboard.current.f11Key,
                        KeyBindCode.F12 => Keyboard.current.f12Key,
                        KeyBindCode.Escape => Keyboard.current.escapeKey,
                        KeyBindCode.Tab => Keyboard.current.tabKey,
                        KeyBindCode.CapsLock => Keyboard.current.capsLockKey,
                        KeyBindCode.Control => Keyboard.current.ctrlKey,
                        KeyBindCode.Shift => Keyboard.current.shiftKey,
                        KeyBindCode.Alt => Keyboard.current.altKey,
                        KeyBindCode.Delete => Keyboard.current.deleteKey,
                        KeyBindCode.Space => Keyboard.current.spaceKey,
                        KeyBindCode.Enter => Keyboard.current.enterKey,
                        KeyBindCode.Backspace => Keyboard.current.backspaceKey,
                        KeyBindCode.PageUp => Keyboard.current.pageUpKey,
                        KeyBindCode.PageDown => Keyboard.current.pageDownKey,
                        KeyBindCode.UpArrow => Keyboard.current.upArrowKey,
                        KeyBindCode.DownArrow => Keyboard.current.downArrowKey,
                        KeyBindCode.LeftArrow => Keyboard.current.leftArrowKey,
                        KeyBindCode.RightArrow => Keyboard.current.rightArrowKey,
                        _ => null,
                    };
                }

                return null;
            }
            // Gamepad
            if (KeyBindCode.Triangle <= keyBindCode && keyBindCode <= KeyBindCode.LeftThumbstickButton)
            {
                // Gamepad.current follows the gamepad most recently used or connected, so binds
                // read whichever pad that is.
                if (Gamepad.current != null)
                {
                    // Face buttons map by position, not by symbol: Cross is the bottom button and
                    // Triangle the top, whatever the pad's own labels. Triggers are analog but
                    // exposed as buttons, so they count as pressed once past the Input System
                    // press threshold.
                    return keyBindCode switch
                    {
                        KeyBindCode.Triangle => Gamepad.current.buttonNorth,
                        KeyBindCode.Cross => Gamepad.current.buttonSouth,
                        KeyBindCode.Square => Gamepad.current.buttonWest,
                        KeyBindCode.Circle => Gamepad.current.buttonEast,
                        KeyBindCode.RightShoulder => Gamepad.current.rightShoulder,
                        KeyBindCode.RightTrigger => Gamepad.current.rightTrigger,
                        KeyBindCode.LeftShoulder => Gamepad.current.leftShoulder,
                        KeyBindCode.LeftTrigger => Gamepad.current.leftTrigger,
                        KeyBindCode.Start => Gamepad.current.startButton,
                        KeyBindCode.Select => Gamepad.current.selectButton,
                        KeyBindCode.DpadUp => Gamepad.current.dpad.up,
                        KeyBindCode.DpadDown => Gamepad.current.dpad.down,
                        KeyBindCode.DpadLeft => Gamepad.current.dpad.left,
                        KeyBindCode.DpadRight => Gamepad.current.dpad.right,
                        KeyBindCode.RightThumbstickButton => Gamepad.current.rightStickButton,
                        KeyBindCode.LeftThumbstickButton => Gamepad.current.leftStickButton,
                        _ => null,
                    };
                }
                return null;
            }
            // その他(マウスなど)
            return null;
        }
    }
}
