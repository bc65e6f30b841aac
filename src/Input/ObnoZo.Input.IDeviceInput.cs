/*
 * Declares IDeviceInput, an interface that requires no members.
 */
namespace ObnoZo.Input
{
    public interface IDeviceInput
    {
    }
}
