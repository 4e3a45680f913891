/*
 * Maps lowercased keys, either full paths or file extensions, to images held in one WinForms
 * ImageList. An image is added the first time its key is looked up, and its index is reused after
 * that. Each entry pairs an ImageList index with an integer flag: icons fetched through
 * IconExtractor get 1, placeholders copied from image 0 get 0, and AddImage and SetEntry store the
 * caller's flag. Lookups that fail, throw or find nothing return index 0, so image 0 serves as the
 * default.
 */
using COMMON_LIB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

[DefaultMember("Item")]
public sealed class IconCache
{
	public sealed class IconCacheEntry
	{
		public int ImageIndex;

		public int Flag;

		public IconCacheEntry(int imageIndex, int flag)
		{
			this.ImageIndex = imageIndex;
			this.Flag = flag;
		}
	}

	/// <summary>
	/// Every method that adds a key lowercases it first, so lookups must lowercase too; GetEntries
	/// returns this same dictionary.
	/// </summary>
	private readonly Dictionary<string, IconCache.IconCacheEntry> entries;

	private readonly ImageList imageList;

	private readonly IconSource iconSource;

	public IconCache(IContainer container, IconSource source)
	{
		this.entries = new Dictionary<string, IconCache.IconCacheEntry>();
		this.imageList = new ImageList(container);
		this.iconSource = source;
	}

	/// <summary>
	/// A new key appends the image; an existing key has the image at its old index replaced and its
	/// flag updated, so the index stays the same.
	/// </summary>
	public int AddImage(string key, Image image, Color transparentColor, int flag)
	{
		key = key.ToLower();
		int index;
		if (!this.entries.ContainsKey(key))
		{
			index = this.imageList.Images.Add(image, transparentColor);
			this.entries.Add(key, new IconCache.IconCacheEntry(index, flag));
		}
		else
		{
			index = this.entries[key].ImageIndex;
			this.imageList.Images[index] = image;
			this.entries[key].Flag = flag;
		}
		return this.entries[key].ImageIndex;
	}

	/// <summary>
	/// Points a key at an index without adding an image; the index is not checked against the
	/// ImageList.
	/// </summary>
	public int SetEntry(string key, int imageIndex, int flag)
	{
		key = key.ToLower();
		if (!this.entries.ContainsKey(key))
		{
			this.entries.Add(key, new IconCache.IconCacheEntry(imageIndex, flag));
		}
		else
		{
			this.entries[key] = new IconCache.IconCacheEntry(imageIndex, flag);
		}
		return this.entries[key].ImageIndex;
	}

	public int GetFileIconIndex(string path, bool addPlaceholder)
	{
		int result;
		try
		{
			path = path.ToLower();
			if (!this.entries.ContainsKey(path))
			{
				if (!File.Exists(path))
				{
					if (!addPlaceholder)
					{
						return 0;
					}
					// A missing file gets a copy of image 0 under its own key, so later calls
					// return that slot without checking the disk again.
					int placeholderIndex = this.imageList.Images.Add(this.imageList.Images[0], Color.Transparent);
					this.entries.Add(path, new IconCache.IconCacheEntry(placeholderIndex, 0));
				}
				else
				{
					Icon icon = IconExtractor.GetIcon(path, this.iconSource);
					if (icon == null)
					{
						return 0;
					}
					int iconIndex = this.imageList.Images.Add(icon.ToBitmap(), Color.Transparent);
					this.entries.Add(path, new IconCache.IconCacheEntry(iconIndex, 1));
				}
			}
			result = this.entries[path].ImageIndex;
		}
		catch
		{
			result = 0;
		}
		return result;
	}

	public int GetExtensionIndex(string path)
	{
		try
		{
			// For example, "C:\Docs\Report.PDF" yields the key ".pdf", which every file with that
			// extension shares; a path with no extension returns 0.
			if ((path = Path.GetExtension(path).ToLower()) != string.Empty)
			{
				if (!this.entries.ContainsKey(path))
				{
					Icon icon = IconExtractor.GetIcon(path, this.iconSource);
					if (icon == null)
					{
						return 0;
					}
					int iconIndex = this.imageList.Images.Add(icon.ToBitmap(), Color.Transparent);
					this.entries.Add(path, new IconCache.IconCacheEntry(iconIndex, 1));
				}
			}
			else
			{
				return 0;
			}
			return this.entries[path].ImageIndex;
		}
		catch
		{
			return 0;
		}
	}

	public void SetImageTag(int index, int tag)
	{
		this.imageList.Images[index].Tag = tag;
	}

	public int GetIconIndex(string path)
	{
		int result;
		try
		{
			// isMarked is true when the lowercased path contains a fixed marker string; such paths
			// skip extraction and are keyed by their extension.
			bool isMarked = path.ToLower().IndexOf(StringTable.ana(1299177285)) != -1;
			if (!isMarked && Path.GetExtension(path).Equals(StringTable.ana(1299172103), StringComparison.OrdinalIgnoreCase))
			{
				// For one specific extension, the path is replaced by the one ExtractArchiveFile
				// returns, unless that is empty, so the later steps use the returned path.
				string extractedPath = ShellUtilities.ExtractArchiveFile(path, 1000);
				if (extractedPath != string.Empty)
				{
					path = extractedPath;
				}
			}
			string extension = Path.GetExtension(path).ToLower();
			string key;
			// Unmarked paths with no extension or one of three listed extensions are keyed by full
			// path, which gives each such file its own image; all other paths share one image per
			// extension.
			if (!isMarked && (extension == string.Empty || extension == StringTable.ana(1299170939) || extension == StringTable.ana(1299147191) || extension == StringTable.ana(1299147136)))
			{
				key = path.ToLower();
			}
			else
			{
				key = extension;
			}
			if (!this.entries.ContainsKey(key))
			{
				// For the first listed extension, a file that does not exist yields 0 instead of a
				// fetched icon.
				if (extension == StringTable.ana(1299170939) && !isMarked && !File.Exists(path))
				{
					return 0;
				}
				Icon icon = IconExtractor.GetIcon(key, this.iconSource);
				if (icon == null)
				{
					return 0;
				}
				int iconIndex = this.imageList.Images.Add(icon.ToBitmap(), Color.Transparent);
				this.entries.Add(key, new IconCache.IconCacheEntry(iconIndex, 1));
			}
			result = this.entries[key].ImageIndex;
		}
		catch
		{
			result = 0;
		}
		return result;
	}

	public ImageList GetImageList()
	{
		return this.imageList;
	}

	public Dictionary<string, IconCache.IconCacheEntry> GetEntries()
	{
		return this.entries;
	}

	public bool HasEntry(string key)
	{
		return this.entries.ContainsKey(key.ToLower());
	}

	public int GetIndex(string key)
	{
		key = key.ToLower();
		if (!this.entries.ContainsKey(key))
		{
			return 0;
		}
		return this.entries[key].ImageIndex;
	}

	public Image GetImage(string key)
	{
		key = key.ToLower();
		if (!this.entries.ContainsKey(key))
		{
			// An unknown key falls back to image 0 instead of throwing.
			return this.imageList.Images[0];
		}
		return this.imageList.Images[this.entries[key].ImageIndex];
	}

	public Image GetImageAt(int index)
	{
		return this.imageList.Images[index];
	}

	public int GetFlag(string key)
	{
		key = key.ToLower();
		if (!this.entries.ContainsKey(key))
		{
			return 0;
		}
		// The result is 0 both for unknown keys and for placeholder entries.
		return this.entries[key].Flag;
	}
}
