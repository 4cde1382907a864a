/*
 * Declares a parameterless callback type that returns nothing, for subscribers.
 */
namespace PrisaTix.SaveDocuentUserCtrlLib
{
    public delegate void ChangeSystemName();
}
