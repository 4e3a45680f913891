/*
 * A NativeWindow wrapper used around label edits in ClassControl: Create and Attach hook it to the
 * edited control before the edit, and afterwards GetImeMode supplies the mode to restore on that
 * control before ReleaseHandle detaches it.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace CLASS_CONTROL
{
    sealed partial class ClassControl
    {
        /// <summary>
        /// 节点编辑窗口句柄
        /// </summary>
        private sealed partial class ImeFocusWindow : NativeWindow
        {
            /// <summary>
            /// Set once the hooked window has lost focus and mode has been captured.
            /// </summary>
            private bool created = false;
            private ImeMode mode;

            [DllImport("User32.dll", EntryPoint = "FindWindowEx", SetLastError = true)]
            extern static IntPtr FindWindowEx(IntPtr parentHandle, IntPtr hwndChildAfter, string lpClassName, string lpWindowName);

            private ImeFocusWindow() { }

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == 0x0008) // WM_KILLFOCUS
                {
                    // Captures the IME mode at the moment the edit window loses focus, before the
                    // edit box goes away.
                    mode = GetImeMode();
                    created = true;
                }
                base.WndProc(ref m);
            }
        }
    }
}
