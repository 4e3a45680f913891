// Stand-in for the program's COMMON_LIB helper library (not available): only the members the
// callers use. Win32.GetWindowLong/SetWindowLong get/set a window's style word through user32;
// under Mono (no user32) the call fails, so get returns 0 and set does nothing.
// IconExtractor.GetIcon returns a file's icon: Icon.ExtractAssociatedIcon for an existing file, else a
// SystemIcons default.
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace COMMON_LIB
{
	public static class Win32
	{
		[DllImport("user32.dll", EntryPoint = "GetWindowLong")]
		private static extern int NativeGetWindowLong(IntPtr hWnd, int index);

		[DllImport("user32.dll", EntryPoint = "SetWindowLong")]
		private static extern int NativeSetWindowLong(IntPtr hWnd, int index, int value);

		public static uint GetWindowLong(IntPtr handle, int index)
		{
			try
			{
				return (uint)NativeGetWindowLong(handle, index);
			}
			catch
			{
				return 0u;
			}
		}

		public static void SetWindowLong(IntPtr handle, int index, uint value)
		{
			try
			{
				NativeSetWindowLong(handle, index, (int)value);
			}
			catch
			{
			}
		}
	}

	public static class IconExtractor
	{
		public static Icon GetIcon(string path, IconSource source)
		{
			Icon icon = null;
			try
			{
				if (File.Exists(path))
				{
					icon = Icon.ExtractAssociatedIcon(path);
				}
			}
			catch
			{
			}
			if (icon == null)
			{
				icon = SystemIcons.Application;
			}
			if (source == IconSource.Small)
			{
				try
				{
					icon = new Icon(icon, 16, 16);
				}
				catch
				{
				}
			}
			return icon;
		}
	}
}
