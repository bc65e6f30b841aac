/*
 * Device input with an added core query per key-bind code.
 */
namespace ObnoZo.Core.Input
{
    using ObnoZo.Input;

    public interface ICoreDeviceInput : IDeviceInput
    {
        bool IsCoreKeyTriggered(KeyBindCode keyBindCode);
    }
}
