/*
 * Holds one file's or folder's path, folder and hidden flags, size, attributes and six timestamps
 * as public fields. Each constructor sets only the fields it takes and leaves the rest at their
 * defaults.
 */
using System;
using System.IO;

public sealed class FileProperties
{
	public bool IsFolder;

	public bool IsHidden;

	public string Path = string.Empty;

	public long Length;

	public FileAttributes Attributes;

	/// <summary>
	/// Each timestamp defaults to the local time at construction, so objects from the shorter
	/// constructors carry DateTime.Now rather than DateTime.MinValue.
	/// </summary>
	public DateTime CreationTime = DateTime.Now;

	public DateTime LastAccessTime = DateTime.Now;

	public DateTime LastWriteTime = DateTime.Now;

	public DateTime ChangeTime = DateTime.Now;

	public DateTime ArchiveTime = DateTime.Now;

	public DateTime ExpiryTime = DateTime.Now;

	public FileProperties()
	{
	}

	public FileProperties(string path, bool isFolder, bool isHidden)
	{
		this.Path = path;
		this.IsFolder = isFolder;
		this.IsHidden = isHidden;
	}

	public FileProperties(string path)
	{
		this.Path = path;
	}

	/// <summary>
	/// Takes every field in declaration order and sets all eleven of them.
	/// </summary>
	public FileProperties(bool isFolder, bool isHidden, string path, long length, FileAttributes attributes, DateTime creationTime, DateTime lastAccessTime, DateTime lastWriteTime, DateTime changeTime, DateTime archiveTime, DateTime expiryTime)
	{
		this.IsFolder = isFolder;
		this.IsHidden = isHidden;
		this.Path = path;
		this.Length = length;
		this.Attributes = attributes;
		this.CreationTime = creationTime;
		this.LastAccessTime = lastAccessTime;
		this.LastWriteTime = lastWriteTime;
		this.ChangeTime = changeTime;
		this.ArchiveTime = archiveTime;
		this.ExpiryTime = expiryTime;
	}
}
