/*
 * Contract for an input controller: device input and output, key binds, update times, an update
 * step and a config reload.
 */
namespace ObnoZo.Core.Input
{
    using ObnoZo.Input;

    public interface IInputDeviceController
    {
        IDeviceInput DeviceInput { get; }
        IDeviceOutput DeviceOutput { get; }
        IKeyBind KeyBind { get; }

        double LastUpdateTime { get; }

        double MouseLastUpdateTime { get; }

        void Update();

        void ReflectKeyBindConfig();
    }
}
