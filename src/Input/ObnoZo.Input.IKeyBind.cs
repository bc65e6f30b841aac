/*
 * Declares IKeyBind, an interface that requires no members.
 */
namespace ObnoZo.Input
{
    public interface IKeyBind
    {
    }
}
