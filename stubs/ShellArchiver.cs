// Stand-in for ShellArchiver, the program's wrapper of the Windows shell-link COM object
// (IShellLink/IPersistFile): open a shortcut and resolve its target (Resolve), or set a
// target, show option and working folder and save a shortcut (Save). There is no COM here: nothing
// is resolved, so GetTarget() gives an empty target, and Save writes nothing.
using System;

public enum ExtractFlags
{
	All = 0
}

public enum ExtractOption
{
	Overwrite = 1
}

public sealed class ShellArchiver : IDisposable
{
	private string target = string.Empty;
	private string folder = string.Empty;
	private ExtractOption option = ExtractOption.Overwrite;

	public ShellArchiver()
	{
	}

	public ShellArchiver(string path)
	{
	}

	// Resolves the shortcut: no shell here, the target stays as it is.
	public void Resolve(string path, IntPtr owner, ExtractFlags flags, int timeout)
	{
	}

	public void SetTarget(string targetPath)
	{
		this.target = targetPath;
	}

	public void SetOption(ExtractOption option)
	{
		this.option = option;
	}

	public string GetTarget()
	{
		return this.target;
	}

	public void SetWorkingFolder(string workingFolder)
	{
		this.folder = workingFolder;
	}

	// Saves the shortcut: no shell here, nothing is written.
	public void Save(string path)
	{
	}

	public void Dispose()
	{
	}
}
