using System;
using System.Windows.Forms;

namespace CLASS_CONTROL
{
    sealed partial class ClassControl
    {
        private sealed partial class ImeFocusWindow
        {
            /// <summary>
            /// Hooks the label edit box ("Edit" child window) of the given tree or list. Returns
            /// null when there is none or the native lookup fails (as under Mono).
            /// </summary>
            public static ImeFocusWindow Create(Control control)
            {
                try
                {
                    IntPtr handle = FindWindowEx(control.Handle, IntPtr.Zero, "Edit", null);
                    if (handle == IntPtr.Zero)
                    {
                        return null;
                    }
                    ImeFocusWindow window = new ImeFocusWindow();
                    window.AssignHandle(handle);
                    return window;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Starts from the IME mode of the edited control.
            /// </summary>
            public void Attach(ImeMode imeMode)
            {
                mode = imeMode;
                created = false;
            }

            public ImeMode GetImeMode()
            {
                return mode;
            }
        }
    }
}
