/*
 * Wraps Windows calls from kernel32 and advapi32 to set or read a file's compression mode, to give
 * a newly created file a length plus a zero-data range, and to encrypt or decrypt a file. The
 * FileStream-based methods pin the stream's SafeHandle with DangerousAddRef, pass its raw value to
 * the DeviceIoControl overload that matches their buffer types, and release it in a finally block.
 * ProbeFile and ApplyCompression instead open a raw handle with CreateFile and return what
 * CloseHandle reports. No state is kept between calls.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal sealed class FileCompression
{
	/// <summary>
	/// Backed by short so it marshals as the two bytes the callers pass as buffer size; None,
	/// Default and Lznt1 take the values 0, 1 and 2.
	/// </summary>
	public enum CompressMode : short
	{
		None,
		Default,
		Lznt1
	}

	/// <summary>
	/// Two sequential longs, so Marshal.SizeOf gives 16 bytes; SetSparseLength fills it with offset
	/// 0 and the file's new length as the end.
	/// </summary>
	public struct ZeroDataRange
	{
		public long FileOffset;

		public long BeyondFinalZero;
	}

	/// <summary>
	/// The four DeviceIoControl overloads differ only in their buffer types: CompressMode in by
	/// reference, raw pointers for both buffers, ZeroDataRange in by reference, and CompressMode
	/// out.
	/// </summary>
	[DllImport("kernel32.dll")]
	public static extern bool DeviceIoControl(IntPtr device, int controlCode, ref FileCompression.CompressMode inBuffer, int inBufferSize, IntPtr outBuffer, int outBufferSize, out int bytesReturned, IntPtr overlapped);

	[DllImport("kernel32.dll")]
	public static extern bool DeviceIoControl(IntPtr device, int controlCode, IntPtr inBuffer, int inBufferSize, IntPtr outBuffer, int outBufferSize, out int bytesReturned, IntPtr overlapped);

	[DllImport("kernel32.dll")]
	public static extern bool DeviceIoControl(IntPtr device, int controlCode, ref FileCompression.ZeroDataRange inBuffer, int inBufferSize, IntPtr outBuffer, int outBufferSize, out int bytesReturned, IntPtr overlapped);

	[DllImport("kernel32.dll")]
	public static extern bool DeviceIoControl(IntPtr device, int controlCode, IntPtr inBuffer, int inBufferSize, out FileCompression.CompressMode outBuffer, int outBufferSize, out int bytesReturned, IntPtr overlapped);

	public static bool SetCompression(string path, FileCompression.CompressMode mode)
	{
		bool result;
		// Only None, Default and Lznt1 pass this check; any other short cast to CompressMode, such
		// as 5, throws before the file is opened.
		if (!Enum.IsDefined(typeof(FileCompression.CompressMode), mode))
		{
			throw new InvalidEnumArgumentException(StringTable.ana(1299147194), (int)mode, typeof(FileCompression.CompressMode));
		}
		using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
		{
			SafeHandle safeFileHandle = fileStream.SafeFileHandle;
			bool handleAdded = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				// AddRef keeps the handle from being closed while its raw value is in use; if the
				// flag stays false, the call gets IntPtr.Zero and the finally block skips the
				// release.
				safeFileHandle.DangerousAddRef(ref handleAdded);
				int bytesReturned;
				// The 2 is the byte size of the short-backed mode, and the method returns
				// DeviceIoControl's own success value.
				result = FileCompression.DeviceIoControl((!handleAdded) ? IntPtr.Zero : safeFileHandle.DangerousGetHandle(), 639040, ref mode, 2, IntPtr.Zero, 0, out bytesReturned, IntPtr.Zero);
			}
			finally
			{
				if (handleAdded)
				{
					safeFileHandle.DangerousRelease();
				}
			}
		}
		return result;
	}

	public static bool SetSparseLength(string path, long length)
	{
		bool result;
		using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
		{
			SafeHandle safeFileHandle = fileStream.SafeFileHandle;
			bool handleAdded = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				safeFileHandle.DangerousAddRef(ref handleAdded);
				IntPtr handle = (!handleAdded) ? IntPtr.Zero : safeFileHandle.DangerousGetHandle();
				int bytesReturned;
				// This call's result is not kept; only the later zero-range call decides the
				// return value.
				FileCompression.DeviceIoControl(handle, 590020, IntPtr.Zero, 0, IntPtr.Zero, 0, out bytesReturned, IntPtr.Zero);
				FileCompression.ZeroDataRange structure = default(FileCompression.ZeroDataRange);
				// The length is set before the range is built, so the range spans the whole file.
				// For example, a length of 4096 gives FileOffset 0 and BeyondFinalZero 4096.
				fileStream.SetLength(length);
				structure.FileOffset = 0L;
				structure.BeyondFinalZero = length;
				result = FileCompression.DeviceIoControl(handle, 590024, ref structure, Marshal.SizeOf(structure), IntPtr.Zero, 0, out bytesReturned, IntPtr.Zero);
			}
			finally
			{
				if (handleAdded)
				{
					safeFileHandle.DangerousRelease();
				}
			}
		}
		return result;
	}

	public static bool ProbeFile(string path)
	{
		// Opens the file and closes it at once, passing FileAttributes.Encrypted as its
		// attributes, and returns only what CloseHandle reports for the handle.
		return FileCompression.CloseHandle(FileCompression.CreateFile(path, 3221225472u, 0u, 0u, 2u, (uint)FileAttributes.Encrypted, 0u));
	}

	public static bool ApplyCompression(string path, FileCompression.CompressMode mode)
	{
		RuntimeHelpers.PrepareConstrainedRegions();
		IntPtr handle = FileCompression.CreateFile(path, 3221225472u, 0u, 0u, 3u, 33554432u, 0u);
		int bytesReturned;
		FileCompression.DeviceIoControl(handle, 639040, ref mode, 2, IntPtr.Zero, 0, out bytesReturned, IntPtr.Zero);
		// The return tells whether the handle closed, not how the mode request went; the result of
		// that request is dropped.
		return FileCompression.CloseHandle(handle);
	}

	public static bool SetEncryption(string path, bool encrypt)
	{
		if (encrypt)
		{
			return FileCompression.EncryptFile(path);
		}
		return FileCompression.DecryptFile(path, 0);
	}

	public static FileCompression.CompressMode GetCompression(string path)
	{
		FileCompression.CompressMode result;
		using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
		{
			SafeHandle safeFileHandle = fileStream.SafeFileHandle;
			bool handleAdded = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				safeFileHandle.DangerousAddRef(ref handleAdded);
				int bytesReturned;
				// The mode, two bytes, is written into result through the out overload, and the
				// call's success value is not checked.
				FileCompression.DeviceIoControl((!handleAdded) ? IntPtr.Zero : safeFileHandle.DangerousGetHandle(), 589884, IntPtr.Zero, 0, out result, 2, out bytesReturned, IntPtr.Zero);
			}
			finally
			{
				if (handleAdded)
				{
					safeFileHandle.DangerousRelease();
				}
			}
		}
		return result;
	}

	[DllImport("kernel32", SetLastError = true)]
	public static extern IntPtr CreateFile(string fileName, uint desiredAccess, uint shareMode, uint securityAttributes, uint creationDisposition, uint flagsAndAttributes, uint templateFile);

	[DllImport("kernel32", SetLastError = true)]
	public static extern bool CloseHandle(IntPtr handle);

	[DllImport("advapi32.dll", SetLastError = true)]
	public static extern bool EncryptFile(string fileName);

	[DllImport("advapi32.dll", SetLastError = true)]
	public static extern bool DecryptFile(string fileName, int reserved);

	[DllImport("advapi32.dll", SetLastError = true)]
	public static extern bool EncryptionDisable(string directoryPath, bool disable);
}
