/*
 * Declares a delegate that turns a window handle into a Bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zalvovex.WinForms.Util
{
    public delegate Bitmap CaptureHandleDelegateHandler(IntPtr handle);
}
