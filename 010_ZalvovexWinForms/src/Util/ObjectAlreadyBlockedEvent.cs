
/*
 * Declares a handler taking only ObjectAlreadyBlockedEventArgs, with no sender argument.
 */
namespace Zalvovex.WinForms.Util
{
    public delegate void ObjectAlreadyBlockedEventHandler(ObjectAlreadyBlockedEventArgs e);
}
