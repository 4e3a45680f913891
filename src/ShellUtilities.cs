/*
 * Static helpers for a Windows Forms program, covering text-encoding detection, path and string
 * slicing, file copy, move and delete through the Visual Basic FileSystem, combo box history
 * lists, image previews and reading entries from zip archives, including archives stored inside
 * other archives. The file readers try DetectBomEncoding first and fall back to
 * GuessJapaneseEncoding when no byte order mark is found. The archive helpers share a caller-owned
 * dictionary of CacheNode objects keyed by lowercase path prefix: OpenArchiveNode fills it level
 * by level, and the entry lookups reach it through GetArchiveFolder. Instance state is only the
 * plugin table and its priority list, which FindPluginForExtension searches. Nested types add a
 * key/value settings bag with an escaped text file format, a list view column comparer and small
 * record classes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using Ionic.Zip;
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;

public sealed partial class ShellUtilities
{
	/// <summary>
	/// Raw token query used by GetTokenElevationType. The caller supplies an unmanaged buffer and
	/// its size, and the call reports success as a bool.
	/// </summary>
	[DllImport("advapi32.dll", EntryPoint = "GetTokenInformation", SetLastError = true)]
	public static extern bool GetTokenInformation(IntPtr tokenHandle, TokenInfoClass infoClass, IntPtr buffer, uint bufferLength, out uint returnLength);

	/// <summary>
	/// Plugin entries by key; FindPluginForExtension reads them in the order given by PluginOrder,
	/// and keys listed there with no entry here are skipped.
	/// </summary>
	public Dictionary<string, PluginEntry> Plugins = new Dictionary<string, PluginEntry>();
	/// <summary>
	/// Search priority for FindPluginForExtension: the first listed, available plugin whose
	/// extension list matches wins.
	/// </summary>
	public List<string> PluginOrder = new List<string>();

	public ShellUtilities()
	{
	}

	/// <summary>
	/// Opens a help topic by id, or shows an error dialog naming the help file when the file is
	/// missing or ShowHelp throws.
	/// </summary>
	public static void ShowHelpOrError(string helpFile, int topicId)
	{
		try
		{
			if (File.Exists(helpFile))
			{
				// A fresh Control serves only as the parent argument ShowHelp requires.
				Help.ShowHelp(new Control(), helpFile, HelpNavigator.TopicId, topicId.ToString());
			}
			else
			{
				using (MessageDialog dialog = new MessageDialog(StringTable.ana(1299148652) + Path.GetFileName(helpFile) + StringTable.ana(1299179668), string.Empty, StringTable.ana(1299180401), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK))
				{
					dialog.ShowDialog();
				}
			}
		}
		catch
		{
			// Same dialog as the missing-file case but with a different trailing text, so the user
			// can tell a failed open from an absent file.
			using (MessageDialog dialog = new MessageDialog(StringTable.ana(1299148652) + Path.GetFileName(helpFile) + StringTable.ana(1299180364), string.Empty, StringTable.ana(1299180401), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK))
			{
				dialog.ShowDialog();
			}
		}
	}

	/// <summary>
	/// Sets a style bit on the tree view's window and also turns off per-node tooltips in the
	/// managed control.
	/// </summary>
	public static void DisableTreeViewTooltips(TreeView treeView)
	{
		// Index -16 reads the window style word; ORing in 128 and writing it back sets the tree
		// view's no-tooltips style bit without touching the other style bits.
		uint style = COMMON_LIB.Win32.GetWindowLong(treeView.Handle, -16);
		style |= 128u;
		COMMON_LIB.Win32.SetWindowLong(treeView.Handle, -16, style);
		treeView.ShowNodeToolTips = false;
	}

	/// <summary>
	/// Checks the current Windows identity for the built-in Administrators role; under UAC a
	/// non-elevated token usually reports false here.
	/// </summary>
	public static bool IsAdministrator()
	{
		return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
	}

	/// <summary>
	/// Returns the NT major version, or 10 on any non-NT platform, so callers comparing against a
	/// minimum version treat non-NT as new enough.
	/// </summary>
	public static int GetOsMajorVersion()
	{
		OperatingSystem osVersion = Environment.OSVersion;
		if (osVersion.Platform == PlatformID.Win32NT)
		{
			return osVersion.Version.Major;
		}
		return 10;
	}

	/// <summary>
	/// Reads a drag effect stored as the first byte of a MemoryStream in a named data format; a
	/// missing format, a wrong object type or any read error leaves the result at None.
	/// </summary>
	public static DragDropEffects GetDragEffect(IDataObject data)
	{
		DragDropEffects result = DragDropEffects.None;
		if (data != null)
		{
			try
			{
				using (MemoryStream stream = (MemoryStream)data.GetData(StringTable.ana(1299148663)))
				{
					if (stream != null)
					{
						// ReadByte returns -1 on an empty stream, which is cast as is to
						// DragDropEffects.
						result = (DragDropEffects)stream.ReadByte();
					}
				}
			}
			catch
			{
			}
		}
		return result;
	}

	/// <summary>
	/// Returns Default on platforms older than NT 6 without calling the API, because the
	/// elevation-type token class is not available there.
	/// </summary>
	public static ElevationType GetTokenElevationType()
	{
		ElevationType result = ElevationType.Default;
		if (Environment.OSVersion.Platform != PlatformID.Win32NT || Environment.OSVersion.Version.Major < 6)
		{
			return result;
		}
		// Marshal.SizeOf on a boxed int is 4, the size of the 32-bit value the API writes.
		uint size = (uint)Marshal.SizeOf(1);
		IntPtr buffer = Marshal.AllocHGlobal((int)size);
		try
		{
			uint returnedSize;
			if (GetTokenInformation(WindowsIdentity.GetCurrent().Token, TokenInfoClass.TokenElevationType, buffer, size, out returnedSize))
			{
				// Only read when the call succeeded; on failure the buffer content is ignored and
				// Default is returned.
				result = (ElevationType)Marshal.ReadInt32(buffer);
			}
		}
		finally
		{
			// Freed in finally so the unmanaged buffer is released even if the token query throws.
			Marshal.FreeHGlobal(buffer);
		}
		return result;
	}

	/// <summary>
	/// Round-trips text through a code page named by the string table, so characters that code page
	/// cannot represent come back as whatever its fallback substitutes.
	/// </summary>
	public static string ConvertToLegacyCodePage(string text)
	{
		Encoding unicode = Encoding.Unicode;
		byte[] bytes = unicode.GetBytes(text);
		Encoding target = Encoding.GetEncoding(StringTable.ana(1299148624));
		byte[] converted = Encoding.Convert(unicode, target, bytes);
		char[] chars = new char[target.GetCharCount(converted, 0, converted.Length)];
		target.GetChars(converted, 0, converted.Length, chars, 0);
		return new string(chars);
	}

	/// <summary>
	/// Recognises byte order marks for UTF-16 big and little endian, UTF-32 little and big endian,
	/// and UTF-8; returns null when none matches or the data is too short to hold the mark being
	/// tested.
	/// </summary>
	public static Encoding DetectBomEncoding(byte[] data)
	{
		if (data.Length < 2)
		{
			return null;
		}
		// FE FF marks big-endian UTF-16.
		if (data[0] == 254 && data[1] == 255)
		{
			return new UnicodeEncoding(true, true);
		}
		// FF FE starts both UTF-16 LE and UTF-32 LE; a following 00 00 selects UTF-32, so the
		// four-byte check has to come first.
		if (data[0] == 255 && data[1] == 254)
		{
			if (4 <= data.Length && data[2] == 0 && data[3] == 0)
			{
				return new UTF32Encoding(false, true);
			}
			return new UnicodeEncoding(false, true);
		}
		if (data.Length < 3)
		{
			return null;
		}
		// EF BB BF is the UTF-8 mark.
		if (data[0] == 239 && data[1] == 187 && data[2] == 191)
		{
			return new UTF8Encoding(true, true);
		}
		if (data.Length < 4)
		{
			return null;
		}
		// 00 00 FE FF marks big-endian UTF-32.
		if (data[0] == 0 && data[1] == 0 && data[2] == 254 && data[3] == 255)
		{
			return new UTF32Encoding(true, true);
		}
		return null;
	}

	/// <summary>
	/// Guesses the encoding of a byte sample: ASCII if no escape byte or high byte appears, code
	/// page 50220 if an ISO-2022-JP escape sequence is found, otherwise whichever of code page 932,
	/// 51932 or UTF-8 scores strictly highest; a tie at the top, including all zero, returns null.
	/// </summary>
	public static Encoding GuessJapaneseEncoding(byte[] data)
	{
		int length = data.Length;
		byte b1, b2, b3, b4;
		bool isAscii = true;
		int sjisScore, eucScore, utf8Score;
		// An ESC byte (27) or any byte of 128 or more rules out plain ASCII; an empty array never
		// fails this test and so returns ASCII.
		for (int i = 0; i < length; i++)
		{
			b1 = data[i];
			if (b1 == 27 || 128 <= b1)
			{
				isAscii = false;
				break;
			}
		}
		if (isAscii)
		{
			return Encoding.ASCII;
		}
		// Stops two bytes early so b2 and b3 stay in range; the four- and six-byte sequences check
		// their own bounds before reading further.
		for (int i = 0; i < length - 2; i++)
		{
			b1 = data[i];
			b2 = data[i + 1];
			b3 = data[i + 2];
			if (b1 == 27)
			{
				if (b2 == 36 && b3 == 64)
				{
					return Encoding.GetEncoding(50220);
				}
				if (b2 == 36 && b3 == 66)
				{
					return Encoding.GetEncoding(50220);
				}
				if (b2 == 40)
				{
					if (b3 == 66 || b3 == 74)
					{
						return Encoding.GetEncoding(50220);
					}
				}
				if (b2 == 40 && b3 == 73)
				{
					return Encoding.GetEncoding(50220);
				}
				if (i < length - 3)
				{
					b4 = data[i + 3];
					if (b2 == 36 && b3 == 40 && b4 == 68)
					{
						return Encoding.GetEncoding(50220);
					}
					if (i < length - 5 && b2 == 38 && b3 == 64 && b4 == 27 && data[i + 4] == 36 && data[i + 5] == 66)
					{
						return Encoding.GetEncoding(50220);
					}
				}
			}
		}
		// Each scoring pass walks pairs of bytes and, on a valid lead and trail, adds the sequence
		// length and skips past it. Example for E3 81 82: the 932 pass matches E3 81 and scores 2,
		// the 51932 pass finds nothing, and the UTF-8 pass matches all three for 3, so UTF-8 wins.
		sjisScore = 0;
		eucScore = 0;
		utf8Score = 0;
		for (int i = 0; i < length - 1; i++)
		{
			b1 = data[i];
			b2 = data[i + 1];
			// Lead byte ranges 129..159 and 224..252 with a trail byte in 64..126 or 128..252.
			if ((129 <= b1 && b1 <= 159) || (224 <= b1 && b1 <= 252))
			{
				if ((64 <= b2 && b2 <= 126) || (128 <= b2 && b2 <= 252))
				{
					sjisScore += 2;
					i++;
				}
			}
		}
		for (int i = 0; i < length - 1; i++)
		{
			b1 = data[i];
			b2 = data[i + 1];
			// Two bytes both in 161..254, or a 142 prefix followed by 161..223.
			if ((161 <= b1 && b1 <= 254 && 161 <= b2 && b2 <= 254) || (b1 == 142 && 161 <= b2 && b2 <= 223))
			{
				eucScore += 2;
				i++;
			}
			else if (i < length - 2)
			{
				b3 = data[i + 2];
				// Three-byte form: a 143 prefix followed by two bytes in 161..254.
				if (b1 == 143 && 161 <= b2 && b2 <= 254 && 161 <= b3 && b3 <= 254)
				{
					eucScore += 3;
					i += 2;
				}
			}
		}
		for (int i = 0; i < length - 1; i++)
		{
			b1 = data[i];
			b2 = data[i + 1];
			// Only two- and three-byte UTF-8 forms are scored; four-byte sequences add nothing.
			if (192 <= b1 && b1 <= 223 && 128 <= b2 && b2 <= 191)
			{
				utf8Score += 2;
				i++;
			}
			else if (i < length - 2)
			{
				b3 = data[i + 2];
				if (224 <= b1 && b1 <= 239 && 128 <= b2 && b2 <= 191 && 128 <= b3 && b3 <= 191)
				{
					utf8Score += 3;
					i += 2;
				}
			}
		}
		if (eucScore > sjisScore && eucScore > utf8Score)
		{
			return Encoding.GetEncoding(51932);
		}
		if (sjisScore > eucScore && sjisScore > utf8Score)
		{
			return Encoding.GetEncoding(932);
		}
		if (utf8Score > eucScore && utf8Score > sjisScore)
		{
			return Encoding.UTF8;
		}
		return null;
	}

	/// <summary>
	/// Divides size by divisor at least once, then keeps dividing while the result is still at
	/// least divisor and maxSteps is not reached, and formats the value with the unit for the step
	/// count. Example: 1536 with divisor 1024 and maxSteps 0 gives one step and 1.5 with units[1];
	/// maxSteps 0 never equals a step count, so it places no limit.
	/// </summary>
	public string FormatByteSize(float size, int divisor, string format, int maxSteps)
	{
		string[] units = new string[]
		{
			string.Empty,
			StringTable.ana(1299148576),
			StringTable.ana(1299148600),
			StringTable.ana(1299148592),
			StringTable.ana(1299148552),
			StringTable.ana(1299148544),
			StringTable.ana(1299148568),
			StringTable.ana(1299148560),
			StringTable.ana(1299148776)
		};
		int step = 0;
		do
		{
			size /= divisor;
			step++;
		}
		while (size >= divisor && step != maxSteps);
		// Any non-zero value below 1 is shown as 1, so 100 / 1024 = 0.098 prints as 1 of the first
		// unit; zero stays zero.
		if (size != 0f && size < 1f)
		{
			size = 1f;
		}
		// A step count past the unit table falls back to a separate table string instead of
		// indexing out of range.
		return string.Format(StringTable.ana(1299148768), size.ToString(format), (step < units.Length) ? units[step] : StringTable.ana(1299171644));
	}

	/// <summary>
	/// Looks up an extension under HKEY_CLASSES_ROOT, follows its default value to the class key
	/// and returns that key's default value. A missing key, a missing default value or any
	/// exception gives the extension without its first character plus a table suffix; an empty
	/// extension gives an empty string.
	/// </summary>
	public static string GetRegisteredFileType(string extension)
	{
		if (extension != string.Empty)
		{
			try
			{
				using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(extension))
				{
					if (key == null)
					{
						return extension.Substring(1) + StringTable.ana(1299181274);
					}
					string progId = string.Empty;
					if ((progId = (string)key.GetValue(string.Empty)) == null)
					{
						return extension.Substring(1) + StringTable.ana(1299181274);
					}
					using (RegistryKey classKey = Registry.ClassesRoot.OpenSubKey(progId))
					{
						// If the class key is missing, classKey is null, GetValue throws, and the
						// catch below returns the fallback text.
						return (string)classKey.GetValue(string.Empty);
					}
				}
			}
			catch
			{
				return extension.Substring(1) + StringTable.ana(1299181274);
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// True when the text measured with MeasureTextWidth is wider than limit.
	/// </summary>
	public static bool TextExceedsWidth(string text, int limit, int width, int height, Font font)
	{
		return limit < MeasureTextWidth(text, width, height, font);
	}

	/// <summary>
	/// Measures on a temporary bitmap of the given size, wrapping at width, so the result never
	/// exceeds width. Any GDI+ failure yields 0.
	/// </summary>
	public static float MeasureTextWidth(string text, int width, int height, Font font)
	{
		try
		{
			using (Bitmap bitmap = new Bitmap(width, height))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			using (StringFormat stringFormat = new StringFormat())
			{
				SizeF size = graphics.MeasureString(text, font, width, stringFormat);
				return size.Width;
			}
		}
		catch
		{
		}
		return 0f;
	}

	/// <summary>
	/// Returns the file name part, or for a path ending in a separator the path with backslashes
	/// trimmed from both ends, so C:\ gives C:.
	/// </summary>
	public static string GetLastPathSegment(string path)
	{
		string name;
		if ((name = Path.GetFileName(path)) == string.Empty)
		{
			name = path.Trim(new char[] { '\\' });
		}
		return name;
	}

	/// <summary>
	/// Marks or shortens the middle of a backslash path. If the middle segment (index count/2) is
	/// not the marker string it is replaced by it; if it already is, a neighbour is removed.
	/// Example: C:\a\b\c\d becomes C:\a\M\c\d, where M is the marker; a second call removes c,
	/// giving C:\a\M\d, so repeated calls keep shortening.
	/// </summary>
	public static string AbbreviatePath(string path)
	{
		List<string> parts = new List<string>(path.Split(new char[] { '\\' }));
		int middle = parts.Count / 2;
		if (parts[middle] != StringTable.ana(1299148785))
		{
			parts[middle] = StringTable.ana(1299148785);
		}
		else if (parts.Count % 2 == 0 && middle > 1)
		{
			parts.RemoveAt(middle - 1);
		}
		else if (parts.Count % 2 == 1 && middle < parts.Count - 2)
		{
			parts.RemoveAt(middle + 1);
		}
		StringBuilder builder = new StringBuilder(parts[0]);
		for (int i = 1; i < parts.Count; i++)
		{
			builder.Append('\\').Append(parts[i]);
		}
		return builder.ToString();
	}

	/// <summary>
	/// Returns the directory part with trailing backslashes trimmed and optionally lower-cased. An
	/// empty path comes back unchanged, and a root path, whose directory name is null, returns
	/// null.
	/// </summary>
	public static string GetParentFolder(string path, bool toLower)
	{
		if (path == string.Empty)
		{
			return path;
		}
		if ((path = Path.GetDirectoryName(path)) != null)
		{
			path = path.TrimEnd(new char[] { '\\' });
			if (toLower)
			{
				path = path.ToLower();
			}
		}
		return path;
	}

	/// <summary>
	/// Like GetLastPathSegment, but returns the whole input untrimmed when the path has no file
	/// name part.
	/// </summary>
	public static string GetFileNameOrPath(string path)
	{
		string name;
		if ((name = Path.GetFileName(path)) == string.Empty)
		{
			name = path;
		}
		return name;
	}

	/// <summary>
	/// Path.GetDirectoryName with null, as for a root, replaced by an empty string.
	/// </summary>
	public static string GetDirectoryOrEmpty(string path)
	{
		string directory;
		if ((directory = Path.GetDirectoryName(path)) == null)
		{
			directory = string.Empty;
		}
		return directory;
	}

	/// <summary>
	/// Text after the last separator; the whole input when the separator is absent.
	/// </summary>
	public static string AfterLastOccurrence(string text, string separator)
	{
		int index;
		if ((index = text.LastIndexOf(separator)) != -1)
		{
			text = text.Substring(index + separator.Length);
		}
		return text;
	}

	/// <summary>
	/// Text before the last separator, and, unlike the other slicers, an empty string when the
	/// separator is absent.
	/// </summary>
	public static string BeforeLastOccurrence(string text, string separator)
	{
		int index;
		if ((index = text.LastIndexOf(separator)) != -1)
		{
			text = text.Substring(0, index);
		}
		else
		{
			text = string.Empty;
		}
		return text;
	}

	/// <summary>
	/// Text before the first separator; the whole input when it is absent.
	/// </summary>
	public static string BeforeFirstOccurrence(string text, string separator)
	{
		int index;
		if ((index = text.IndexOf(separator)) != -1)
		{
			text = text.Substring(0, index);
		}
		return text;
	}

	/// <summary>
	/// Keeps the text starting one character past where the first separator begins, whatever the
	/// separator's length.
	/// </summary>
	public static string AfterFirstOccurrence(string text, string separator)
	{
		int index;
		if ((index = text.IndexOf(separator)) != -1)
		{
			text = text.Substring(index + 1);
		}
		return text;
	}

	/// <summary>
	/// Text after the last separator, stepping one character past it; when that is empty, as with a
	/// trailing separator, the text before it instead. Example: a/b/ with / gives a/b.
	/// </summary>
	public static string LastSegmentOrPrefix(string text, string separator)
	{
		int index;
		string result = text;
		if ((index = text.LastIndexOf(separator)) != -1)
		{
			if ((result = text.Substring(index + 1)) == string.Empty)
			{
				result = text.Substring(0, index);
			}
		}
		return result;
	}

	/// <summary>
	/// Concatenates the culture's short date and short time, each with a table string removed, and
	/// left-pads the time part to four characters with zeros, so the result depends on the current
	/// culture's patterns.
	/// </summary>
	public static string FormatDateTimeStamp(DateTime dateTime)
	{
		return dateTime.ToShortDateString().Replace(StringTable.ana(1299148747), string.Empty) + dateTime.ToShortTimeString().Replace(StringTable.ana(1299148739), string.Empty).PadLeft(4, '0');
	}

	/// <summary>
	/// Accepts every name; it always returns true.
	/// </summary>
	public static bool AcceptAnyName(string name)
	{
		return true;
	}

	/// <summary>
	/// Expands to a full path and trims trailing backslashes unless the path is a root, whose
	/// directory name is null, so C:\ keeps its backslash. Empty input or any exception from
	/// GetFullPath returns an empty string.
	/// </summary>
	public static string NormalizePath(string path, bool trimTrailingSeparator)
	{
		try
		{
			if (path != string.Empty)
			{
				path = Path.GetFullPath(path);
				if (trimTrailingSeparator && Path.GetDirectoryName(path) != null)
				{
					return path.TrimEnd(new char[] { '\\' });
				}
				return path;
			}
		}
		catch
		{
		}
		return string.Empty;
	}

	/// <summary>
	/// Accepts every path; it always returns true.
	/// </summary>
	public static bool AcceptAnyPath(string path)
	{
		return true;
	}

	/// <summary>
	/// Splits a packed integer into value/10000, two-digit (value/100)%100 and two-digit value%100,
	/// joined by a table separator. Example: 123456 gives 12, 34 and 56.
	/// </summary>
	public static string FormatDateCode(int dateCode)
	{
		return (dateCode / 10000).ToString() + StringTable.ana(1299172720) + (dateCode / 100 % 100).ToString().PadLeft(2, '0') + StringTable.ana(1299172720) + (dateCode % 100).ToString().PadLeft(2, '0');
	}

	/// <summary>
	/// Replaces at most count matches, left to right, without overlap, using the given comparer. A
	/// count of zero returns the text unchanged, a negative count replaces every match because the
	/// counter never equals it, and null compareInfo falls back to ordinal. Example: aXbXc with X
	/// to - and count 1 gives a-bXc.
	/// </summary>
	public static string ReplaceNOccurrences(string text, string oldValue, string newValue, int count, CompareInfo compareInfo, CompareOptions compareOptions)
	{
		if (text == null || text.Length == 0 || oldValue == null || oldValue.Length == 0 || count == 0)
		{
			return text;
		}
		if (compareInfo == null)
		{
			compareInfo = CultureInfo.InvariantCulture.CompareInfo;
			compareOptions = CompareOptions.Ordinal;
		}
		int textLength = text.Length;
		int oldLength = oldValue.Length;
		StringBuilder builder = new StringBuilder(textLength);
		int position = 0;
		int replaced = 0;
		do
		{
			int found = compareInfo.IndexOf(text, oldValue, position, compareOptions);
			if (found < 0)
			{
				// No further match: copy the rest and stop.
				builder.Append(text.Substring(position));
				break;
			}
			builder.Append(text.Substring(position, found - position));
			builder.Append(newValue);
			// Resumes after the whole match, so replacements never see the text they inserted.
			position = found + oldLength;
			replaced++;
			if (replaced == count)
			{
				// Limit reached: the unsearched remainder is copied verbatim.
				builder.Append(text.Substring(position));
				break;
			}
		}
		while (position < textLength);
		return builder.ToString();
	}

	/// <summary>
	/// Ordinal replacement, case-insensitive when ignoreCase is set.
	/// </summary>
	public static string ReplaceNOccurrencesIgnoreCase(string text, string oldValue, string newValue, int count, bool ignoreCase)
	{
		if (ignoreCase)
		{
			return ReplaceNOccurrences(text, oldValue, newValue, count, CultureInfo.InvariantCulture.CompareInfo, CompareOptions.OrdinalIgnoreCase);
		}
		return ReplaceNOccurrences(text, oldValue, newValue, count, CultureInfo.InvariantCulture.CompareInfo, CompareOptions.Ordinal);
	}

	public static string ReplaceNOccurrencesOrdinal(string text, string oldValue, string newValue, int count)
	{
		return ReplaceNOccurrences(text, oldValue, newValue, count, CultureInfo.InvariantCulture.CompareInfo, CompareOptions.Ordinal);
	}

	/// <summary>
	/// Walks a path that may reach through nested archives, opening or reusing one ZipFile per
	/// level and caching it under the lowercase path prefix up to that level. The first level is
	/// read from disk; each deeper level is extracted from the previous level's archive into memory
	/// and read again as a zip. Returns the node for the last level reached, or null when a
	/// password is refused, reading fails or any exception occurs.
	/// </summary>
	public static CacheNode OpenArchiveNode(string path, bool askPassword, Dictionary<string, CacheNode> cache, EventHandler<ExtractProgressEventArgs> handler)
	{
		int start = 0;
		int markerIndex = 0;
		bool first = true;
		string archiveKey = string.Empty;
		string innerName = string.Empty;
		string displayPath = string.Empty;
		string lowerPath = path;
		CacheNode node = null;
		ZipFile archive = null;
		try
		{
			lowerPath = lowerPath.ToLower();
			// Matching runs on a lower-cased copy with a table suffix appended and one table
			// string replaced by another, while the substrings below are cut from lowerPath or
			// path at the same indexes.
			string normalized = (lowerPath + StringTable.ana(1299171602)).Replace(StringTable.ana(1299148763), StringTable.ana(1299148759));
			ReadOptions options = new ReadOptions();
			options.StatusMessageWriter = null;
			// Entry names are read with code page 932.
			options.Encoding = Encoding.GetEncoding(932);
			while ((markerIndex = normalized.IndexOf(StringTable.ana(1299177285), start)) != -1)
			{
				// innerName is this level's piece of the path, from the end of the previous level
				// to four characters past the marker; it is used below as the entry name inside
				// the outer archive.
				innerName = lowerPath.Substring(start, markerIndex - start + 4);
				archiveKey = lowerPath.Substring(0, markerIndex + 4);
				displayPath = path.Substring(0, markerIndex + 4);
				// A cached node with an archive skips reopening; a new node is added empty and
				// filled below.
				if (cache.ContainsKey(archiveKey))
				{
					node = cache[archiveKey];
				}
				else
				{
					cache.Add(archiveKey, node = new CacheNode());
				}
				if (node.Archive == null)
				{
					if (first)
					{
						// IsZipFile with false tests the file without a full read; a non-zip
						// leaves archive null.
						if (ZipFile.IsZipFile(archiveKey, false) && (archive = ZipFile.Read(archiveKey, options)) != null)
						{
							node.Archive = archive;
							archive.ExtractProgress += new EventHandler<ExtractProgressEventArgs>(handler.Invoke);
						}
						else
						{
							archive = null;
						}
					}
					else
					{
						ZipEntry entry;
						if ((entry = archive[innerName]) != null)
						{
							MemoryStream stream = new MemoryStream();
							if (entry.UsesEncryption)
							{
								// For encrypted entries a password is asked for only when the
								// node's Label is empty and askPassword is set; a refusal returns
								// null.
								if (node.Label == string.Empty)
								{
									if (askPassword)
									{
										string password = string.Empty;
										using (InputDialog dialog = new InputDialog(true, StringTable.ana(1299148707), displayPath, string.Empty, 0, true, true, false, null))
										{
											if (dialog.ShowDialog() == DialogResult.OK)
											{
												password = dialog.EnteredText;
											}
										}
										// A cancelled dialog leaves the password empty, and the
										// extraction is still attempted with it.
										entry.ExtractWithPassword(stream, password);
										stream.Position = 0L;
										if ((archive = ZipFile.Read(stream, options)) != null)
										{
											node.Archive = archive;
											archive.ExtractProgress += new EventHandler<ExtractProgressEventArgs>(handler.Invoke);
										}
										else
										{
											return null;
										}
									}
									else
									{
										return null;
									}
								}
							}
							else
							{
								try
								{
									entry.Extract(stream);
									stream.Position = 0L;
									if ((archive = ZipFile.Read(stream, options)) != null)
									{
										node.Archive = archive;
										archive.ExtractProgress += new EventHandler<ExtractProgressEventArgs>(handler.Invoke);
									}
									else
									{
										archive = null;
									}
								}
								catch
								{
									archive = null;
								}
							}
						}
						else
						{
							archive = null;
						}
					}
				}
				else
				{
					// Cached level: continue from its archive so the next inner entry is looked up
					// there.
					archive = cache[archiveKey].Archive;
				}
				// Entry names are matched case-insensitively, which fits the lower-cased
				// innerName. If no archive was obtained this throws, and the outer catch returns
				// null.
				archive.CaseSensitiveRetrieval = false;
				// The next level starts five characters past the marker; once that passes the path
				// length there are no more levels.
				if ((start = markerIndex + 5) > lowerPath.Length)
				{
					break;
				}
				first = false;
				if (askPassword && archive == null)
				{
					return null;
				}
			}
		}
		catch
		{
			return null;
		}
		return node;
	}

	/// <summary>
	/// Tests the cache using the same lowercase key form OpenArchiveNode stores.
	/// </summary>
	public bool HasCachedArchive(string path, Dictionary<string, CacheNode> cache)
	{
		path = path.ToLower();
		return cache.ContainsKey(path);
	}

	/// <summary>
	/// Cuts the original path four characters past the first marker. With no marker it returns the
	/// lower-cased, suffixed and replaced form instead of the input.
	/// </summary>
	public string GetArchiveRootPath(string path)
	{
		int index;
		string result = (path + StringTable.ana(1299171602)).ToLower().Replace(StringTable.ana(1299148763), StringTable.ana(1299148759));
		if ((index = result.IndexOf(StringTable.ana(1299177285))) != -1)
		{
			result = path.Substring(0, index + 4);
		}
		return result;
	}

	/// <summary>
	/// Same cut as GetArchiveRootPath, but returns an empty string when there is no marker.
	/// </summary>
	public string GetArchiveBasePath(string path)
	{
		int index;
		if ((index = (path + StringTable.ana(1299171602)).ToLower().Replace(StringTable.ana(1299148763), StringTable.ana(1299148759)).IndexOf(StringTable.ana(1299177285))) != -1)
		{
			return path.Substring(0, index + 4);
		}
		return string.Empty;
	}

	/// <summary>
	/// Cuts four characters past the last occurrence of the replacement string in the normalized
	/// path; empty when it does not occur.
	/// </summary>
	public string GetLastArchiveBasePath(string path)
	{
		int index;
		if ((index = (path + StringTable.ana(1299171602)).ToLower().Replace(StringTable.ana(1299148763), StringTable.ana(1299148759)).LastIndexOf(StringTable.ana(1299148759))) != -1)
		{
			return path.Substring(0, index + 4);
		}
		return string.Empty;
	}

	/// <summary>
	/// The marker is located in the parent folder's normalized form, and the part of the original
	/// path after it (five characters on) is returned as the path inside the innermost archive;
	/// empty when there is no marker or nothing follows it.
	/// </summary>
	public static string GetInnerArchivePath(string path)
	{
		string normalized = (GetParentFolder(path, false) + StringTable.ana(1299171602)).ToLower().Replace(StringTable.ana(1299148763), StringTable.ana(1299148759));
		int index = normalized.LastIndexOf(StringTable.ana(1299177285));
		if (index != -1 && index + 5 <= normalized.Length)
		{
			return path.Substring(index + 5, path.Length - index - 5);
		}
		return string.Empty;
	}

	/// <summary>
	/// Returns the archive of the last level OpenArchiveNode reached, or null.
	/// </summary>
	public static ZipFile GetArchiveFolder(string path, bool askPassword, Dictionary<string, CacheNode> cache, EventHandler<ExtractProgressEventArgs> handler)
	{
		CacheNode node;
		if ((node = OpenArchiveNode(path, askPassword, cache, handler)) != null)
		{
			return node.Archive;
		}
		return null;
	}

	/// <summary>
	/// Opens every archive level of the lower-cased path and indexes the innermost archive by the
	/// prefix from GetLastArchiveBasePath.
	/// </summary>
	public ZipEntry GetArchiveEntry(string path, bool askPassword, Dictionary<string, CacheNode> cache, EventHandler<ExtractProgressEventArgs> handler)
	{
		path = path.ToLower();
		ZipFile archive;
		if ((archive = GetArchiveFolder(path, askPassword, cache, handler)) != null)
		{
			if (handler != null)
			{
				archive.ExtractProgress += new EventHandler<ExtractProgressEventArgs>(handler.Invoke);
			}
			return archive[GetLastArchiveBasePath(path)];
		}
		return null;
	}

	/// <summary>
	/// Opens the archives along the entry's directory, then looks the entry up by its inner path;
	/// an empty inner path returns the archive's first entry.
	/// </summary>
	public static ZipEntry FindArchiveEntry(string path, bool askPassword, Dictionary<string, CacheNode> cache, EventHandler<ExtractProgressEventArgs> handler)
	{
		path = path.ToLower();
		ZipFile archive;
		if ((archive = GetArchiveFolder(Path.GetDirectoryName(path), askPassword, cache, handler)) != null)
		{
			if (handler != null)
			{
				archive.ExtractProgress += new EventHandler<ExtractProgressEventArgs>(handler.Invoke);
			}
			string innerPath = GetInnerArchivePath(path);
			if (innerPath == string.Empty)
			{
				return archive[0];
			}
			return archive[innerPath];
		}
		return null;
	}

	/// <summary>
	/// True as soon as any entry is encrypted; an empty archive gives false.
	/// </summary>
	public bool HasEncryptedEntry(ZipFile archive)
	{
		foreach (ZipEntry entry in archive)
		{
			if (entry.UsesEncryption)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Creates or overwrites destination and extracts into it, using the password only for
	/// encrypted entries. It returns true whenever no exception escapes, and exceptions are not
	/// caught here.
	/// </summary>
	public bool ExtractEntry(ZipEntry entry, string destination, string password)
	{
		if (entry.UsesEncryption)
		{
			using (FileStream stream = File.Create(destination))
			{
				entry.ExtractWithPassword(stream, password);
			}
		}
		else
		{
			using (FileStream stream = File.Create(destination))
			{
				entry.Extract(stream);
			}
		}
		return true;
	}

	/// <summary>
	/// Letterboxes source into a new width×height bitmap filled with background, scaled by the
	/// smaller of the two ratios and centred. Example: 400×200 into 100×100 scales by 0.25 to
	/// 100×50 drawn at y = 25. The caller owns and must dispose the returned bitmap.
	/// </summary>
	public static Image CreateThumbnail(Image source, int width, int height, Color background)
	{
		Bitmap bitmap = new Bitmap(width, height);
		Graphics graphics = Graphics.FromImage(bitmap);
		using (SolidBrush brush = new SolidBrush(background))
		{
			graphics.FillRectangle(brush, 0, 0, width, height);
		}
		float scaledWidth = (float)width / (float)source.Width;
		float scaledHeight = (float)height / (float)source.Height;
		float scale = Math.Min(scaledWidth, scaledHeight);
		scaledWidth = source.Width * scale;
		scaledHeight = source.Height * scale;
		graphics.DrawImage(source, (width - scaledWidth) / 2f, (height - scaledHeight) / 2f, scaledWidth, scaledHeight);
		graphics.Dispose();
		return bitmap;
	}

	/// <summary>
	/// Loads a preview image for a plugin, from disk when entry is null or from the zip entry
	/// otherwise. Animated images of two table extensions are refused, SupportsStream selects GDI+
	/// loading over the plugin loader, and every outcome writes a status message. With a null
	/// plugin nothing is loaded and the final message is still written.
	/// </summary>
	public static Image LoadPreviewImage(SUSIE_CONTOL.SusieMain susie, PluginEntry plugin, string path, ZipEntry entry, ref string message)
	{
		Image image = null;
		try
		{
			if (plugin != null)
			{
				string extension = Path.GetExtension(path).ToLower();
				// Only these two extensions are probed for animation, which costs an extra decode.
				bool mayAnimate = extension == StringTable.ana(1299148680) || extension == StringTable.ana(1299148677);
				if (entry == null)
				{
					// The probe image is disposed at once so the file is not held open before the
					// real load.
					if (mayAnimate)
					{
						using (Image probe = Image.FromFile(path))
						{
							if (probe != null && ImageAnimator.CanAnimate(probe))
							{
								message = StringTable.ana(1299148689) + path + StringTable.ana(1299181229);
								return null;
							}
						}
					}
					if (plugin.SupportsStream)
					{
						if ((image = Image.FromFile(path)) == null)
						{
							message = StringTable.ana(1299148414) + path + StringTable.ana(1299181229);
							return null;
						}
					}
					else if (susie != null)
					{
						if ((image = susie.LoadBitmap(plugin.Plugin, path)) == null)
						{
							message = StringTable.ana(1299148379) + path + StringTable.ana(1299181229);
							return null;
						}
					}
				}
				else
				{
					using (MemoryStream stream = new MemoryStream())
					{
						// Encrypted entries are refused here instead of asking for a password.
						if (entry.UsesEncryption)
						{
							message = StringTable.ana(1299148346) + path + StringTable.ana(1299181229);
							return null;
						}
						try
						{
							entry.Extract(stream);
							stream.Position = 0L;
							if (mayAnimate)
							{
								using (Image probe = Image.FromStream(stream))
								{
									if (probe != null && ImageAnimator.CanAnimate(probe))
									{
										message = StringTable.ana(1299148689) + path + StringTable.ana(1299181229);
										return null;
									}
								}
								// Rewinds after the probe so the real load reads from the start.
								stream.Position = 0L;
							}
							if (plugin.SupportsStream)
							{
								// The image keeps a stream of its own, because GDI+ reads from it
								// for as long as the image lives and this one is disposed here.
								if ((image = Image.FromStream(new MemoryStream(stream.ToArray()))) == null)
								{
									message = StringTable.ana(1299148414) + path + StringTable.ana(1299181229);
									return null;
								}
							}
							else if (susie != null)
							{
								// The plugin loader receives the shared stream, which is disposed
								// when this block ends.
								if ((image = susie.LoadBitmap(plugin.Plugin, stream)) == null)
								{
									message = StringTable.ana(1299148379) + path + StringTable.ana(1299181229);
									return null;
								}
							}
						}
						catch
						{
							message = StringTable.ana(1299148307) + path + StringTable.ana(1299181229);
							return null;
						}
					}
				}
			}
		}
		catch
		{
			message = StringTable.ana(1299148307) + path + StringTable.ana(1299181229);
			return null;
		}
		// Reached after a successful load, and also when plugin is null or no loader applied, with
		// image still null.
		message = StringTable.ana(1299148536) + path + StringTable.ana(1299181229);
		return image;
	}

	/// <summary>
	/// Same output as FormatDateTimeStamp.
	/// </summary>
	public static string FormatShortDateTime(DateTime dateTime)
	{
		return dateTime.ToShortDateString().Replace(StringTable.ana(1299148747), string.Empty) + dateTime.ToShortTimeString().Replace(StringTable.ana(1299148739), string.Empty).PadLeft(4, '0');
	}

	/// <summary>
	/// Concatenates one table string per set flag in a fixed order: archive, compressed, directory,
	/// encrypted, hidden, read-only, sparse, system. No flags give an empty string.
	/// </summary>
	public static string FormatFileAttributes(FileAttributes attributes)
	{
		string text = string.Empty;
		if ((attributes & FileAttributes.Archive) != 0)
		{
			text += StringTable.ana(1299148481);
		}
		if ((attributes & FileAttributes.Compressed) != 0)
		{
			text += StringTable.ana(1299148505);
		}
		if ((attributes & FileAttributes.Directory) != 0)
		{
			text += StringTable.ana(1299148497);
		}
		if ((attributes & FileAttributes.Encrypted) != 0)
		{
			text += StringTable.ana(1299148457);
		}
		if ((attributes & FileAttributes.Hidden) != 0)
		{
			text += StringTable.ana(1299148449);
		}
		if ((attributes & FileAttributes.ReadOnly) != 0)
		{
			text += StringTable.ana(1299148473);
		}
		if ((attributes & FileAttributes.SparseFile) != 0)
		{
			text += StringTable.ana(1299148465);
		}
		if ((attributes & FileAttributes.System) != 0)
		{
			text += StringTable.ana(1299148425);
		}
		return text;
	}

	/// <summary>
	/// Copies or moves through the Visual Basic FileSystem. With overwrite the existing target is
	/// replaced silently; without it the shell's dialog handling applies. A missing source or any
	/// exception, including a user cancel, returns false.
	/// </summary>
	public static bool CopyOrMoveFile(bool copy, bool overwrite, string source, string destination)
	{
		if (!File.Exists(source))
		{
			return false;
		}
		try
		{
			Computer computer = new Computer();
			if (copy)
			{
				if (overwrite)
				{
					computer.FileSystem.CopyFile(source, destination, true);
				}
				else
				{
					computer.FileSystem.CopyFile(source, destination, UIOption.OnlyErrorDialogs);
				}
			}
			else if (overwrite)
			{
				computer.FileSystem.MoveFile(source, destination, true);
			}
			else
			{
				computer.FileSystem.MoveFile(source, destination, UIOption.OnlyErrorDialogs);
			}
		}
		catch
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Renames in place (newName is a name, not a path); a path that does not exist counts as
	/// success.
	/// </summary>
	public static bool RenameFileSafe(string path, string newName)
	{
		if (File.Exists(path))
		{
			try
			{
				Computer computer = new Computer();
				computer.FileSystem.RenameFile(path, newName);
			}
			catch
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Deletes with error dialogs only, to the Recycle Bin or permanently, with cancel ignored.
	/// </summary>
	public static bool DeleteFile(bool recycle, string path)
	{
		return DeleteFileWithOptions(path, UIOption.OnlyErrorDialogs, recycle ? RecycleOption.SendToRecycleBin : RecycleOption.DeletePermanently, UICancelOption.DoNothing);
	}

	public static bool DeleteFileChoice(string path, bool showAllDialogs, bool recycle, bool throwOnCancel)
	{
		return DeleteFileWithOptions(path, showAllDialogs ? UIOption.AllDialogs : UIOption.OnlyErrorDialogs, recycle ? RecycleOption.SendToRecycleBin : RecycleOption.DeletePermanently, throwOnCancel ? UICancelOption.ThrowException : UICancelOption.DoNothing);
	}

	/// <summary>
	/// A missing file counts as success; a cancel or any other failure returns false, since both
	/// catches do the same.
	/// </summary>
	public static bool DeleteFileWithOptions(string path, UIOption uiOption, RecycleOption recycleOption, UICancelOption cancelOption)
	{
		if (File.Exists(path))
		{
			try
			{
				Computer computer = new Computer();
				computer.FileSystem.DeleteFile(path, uiOption, recycleOption, cancelOption);
			}
			catch (OperationCanceledException)
			{
				return false;
			}
			catch
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Deletes a directory tree with error dialogs only; a missing directory counts as success.
	/// </summary>
	public static bool DeleteDirectoryChoice(bool recycle, string path)
	{
		if (Directory.Exists(path))
		{
			try
			{
				if (recycle)
				{
					Computer computer = new Computer();
					computer.FileSystem.DeleteDirectory(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
				}
				else
				{
					Computer computer = new Computer();
					computer.FileSystem.DeleteDirectory(path, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
				}
			}
			catch
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Reads up to sampleSize bytes and detects their encoding; the buffer keeps its full size, so
	/// a shorter file leaves zero bytes at the end, which none of the guessing rules count. An
	/// empty file, an error or an empty path gives null.
	/// </summary>
	public static Encoding DetectFileEncoding(string path, int sampleSize)
	{
		if (path != string.Empty)
		{
			try
			{
				using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
				{
					byte[] buffer = new byte[sampleSize];
					if (stream.Read(buffer, 0, sampleSize) > 0)
					{
						Encoding encoding;
						if ((encoding = DetectBomEncoding(buffer)) == null)
						{
							encoding = GuessJapaneseEncoding(buffer);
						}
						return encoding;
					}
				}
			}
			catch
			{
			}
		}
		return null;
	}

	/// <summary>
	/// Reads length bytes, or the whole file when length is -1, decodes them with the detected
	/// encoding and trims trailing NUL characters left by a short read. Returns an empty string on
	/// any failure or when no encoding was detected.
	/// </summary>
	public static string ReadFileText(string path, int length)
	{
		if (path != string.Empty)
		{
			try
			{
				using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
				{
					if (length == -1)
					{
						length = (int)stream.Length;
					}
					byte[] buffer = new byte[length];
					if (stream.Read(buffer, 0, length) > 0)
					{
						Encoding encoding;
						if ((encoding = DetectBomEncoding(buffer)) == null)
						{
							encoding = GuessJapaneseEncoding(buffer);
						}
						if (encoding != null)
						{
							return encoding.GetString(buffer).TrimEnd(new char[1]);
						}
					}
				}
			}
			catch
			{
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Detects the encoding from the first 100 bytes, then reads the whole file with it; an
	/// undetected encoding or any error gives an empty string.
	/// </summary>
	public static string ReadTextFile(string path)
	{
		StreamReader reader = null;
		if (path != string.Empty)
		{
			try
			{
				Encoding encoding;
				if ((encoding = DetectFileEncoding(path, 100)) != null)
				{
					reader = new StreamReader(path, encoding);
					return reader.ReadToEnd();
				}
			}
			catch
			{
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Overwrites the file in the encoding named by a table string; false on an empty path or any
	/// error.
	/// </summary>
	public static bool WriteTextFile(string text, string path)
	{
		if (path != string.Empty)
		{
			StreamWriter writer = null;
			try
			{
				writer = new StreamWriter(path, false, Encoding.GetEncoding(StringTable.ana(1299148624)));
				writer.Write(text);
			}
			catch
			{
				return false;
			}
			finally
			{
				if (writer != null)
				{
					writer.Close();
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Ordinal case-insensitive membership test.
	/// </summary>
	public static bool ContainsIgnoreCase(List<string> list, string value)
	{
		foreach (string item in list)
		{
			if (item.Equals(value, StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the archiver's target immediately if that file already exists; otherwise resolves
	/// the path first and returns the target afterwards. Any exception gives an empty string.
	/// </summary>
	public static string ExtractArchiveFile(string path, int option)
	{
		try
		{
			using (ShellArchiver archiver = new ShellArchiver(path))
			{
				if (File.Exists(archiver.GetTarget()))
				{
					return archiver.GetTarget();
				}
				archiver.Resolve(path, IntPtr.Zero, ExtractFlags.All, option);
				return archiver.GetTarget();
			}
		}
		catch
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Configures the archiver for the archive, with overwrite and its folder as working folder,
	/// then saves to destination; true on success, false on any exception.
	/// </summary>
	public static bool ExtractArchiveTo(string archivePath, string destination)
	{
		try
		{
			using (ShellArchiver archiver = new ShellArchiver())
			{
				archiver.SetTarget(archivePath);
				archiver.SetOption(ExtractOption.Overwrite);
				archiver.SetWorkingFolder(Path.GetDirectoryName(archivePath));
				archiver.Save(destination);
				return true;
			}
		}
		catch
		{
		}
		return false;
	}

	/// <summary>
	/// Creates a COM object from a CLSID held in the string table, calls a named method with
	/// argument, sets a named property on the result to targetPath and invokes another named
	/// method, all by late binding. Both COM objects are released in finally; a missing target or
	/// any failure returns false.
	/// </summary>
	public static bool InvokeComShellAction(string targetPath, string argument)
	{
		object shell = null;
		object item = null;
		try
		{
			if (File.Exists(targetPath))
			{
				Type type = Type.GetTypeFromCLSID(new Guid(StringTable.ana(1299148417)));
				shell = Activator.CreateInstance(type);
				item = type.InvokeMember(StringTable.ana(1299147130), BindingFlags.InvokeMethod, null, shell, new object[] { argument });
				type.InvokeMember(StringTable.ana(1299147073), BindingFlags.SetProperty, null, item, new object[] { targetPath });
				type.InvokeMember(StringTable.ana(1299147088), BindingFlags.InvokeMethod, null, item, null);
				return true;
			}
		}
		catch
		{
		}
		finally
		{
			if (item != null)
			{
				Marshal.FinalReleaseComObject(item);
			}
			if (shell != null)
			{
				Marshal.FinalReleaseComObject(shell);
			}
		}
		return false;
	}

	/// <summary>
	/// Optionally appends text to builder and optionally returns it, each chosen by kind and its
	/// flag; kind 5 always qualifies for both. Kind 1 is appended bare; kinds 0, 2, 3 and 4 get a
	/// prefix first.
	/// </summary>
	public static string BuildPrefixedLabel(int kind, string text, bool append, bool appendKind1, bool numberKind0, bool numberKind2, bool numberKind3, bool numberKind4, ref StringBuilder builder, ref int counter, bool returnEnabled, bool returnKind1, bool returnKind0, bool returnKind2, bool returnKind3, bool returnKind4)
	{
		if (append)
		{
			if (kind == 1 & appendKind1)
			{
				builder.Append(text);
			}
			else if ((kind == 0 & numberKind0) || (kind == 2 & numberKind2) || (kind == 3 & numberKind3) || (kind == 4 & numberKind4) || kind == 5)
			{
				// A counter of -1 switches numbering off and uses a fixed table prefix instead.
				// Otherwise the prefix is [ plus the counter padded to five digits plus a table
				// string, and the counter is then incremented; 7 gives [00007.
				if (counter != -1)
				{
					builder.Append('[');
					builder.Append(counter.ToString().PadLeft(5, '0'));
					builder.Append(StringTable.ana(1299147053));
					counter = counter + 1;
				}
				else
				{
					builder.Append(StringTable.ana(1299178775));
				}
				builder.Append(text);
			}
		}
		if (returnEnabled)
		{
			if ((kind == 1 & returnKind1) || (kind == 0 & returnKind0) || (kind == 2 & returnKind2) || (kind == 3 & returnKind3) || (kind == 4 & returnKind4) || kind == 5)
			{
				return text;
			}
		}
		return string.Empty;
	}

	public static void NoOperation()
	{
	}

	/// <summary>
	/// Mode 0 appends the line as is; mode 4 increments the counter first and then appends a
	/// numbered prefix, so a counter of 0 produces 00001. Other modes leave text alone, and the
	/// line is always returned.
	/// </summary>
	public static string AppendNumberedLine(ref string text, ref int counter, int mode, string line)
	{
		switch (mode)
		{
		case 0:
			text = text + line;
			break;
		case 4:
			counter = counter + 1;
			text = text + StringTable.ana(1299147044) + counter.ToString().PadLeft(5, '0') + StringTable.ana(1299147053) + line;
			break;
		}
		return line;
	}

	/// <summary>
	/// Writes in code page 932, appending or overwriting. The inner catch covers a failed write and
	/// the outer one a failed open; both give false.
	/// </summary>
	public static bool WriteTextWithEncoding(string path, string text, bool append)
	{
		bool result = true;
		try
		{
			using (StreamWriter writer = new StreamWriter(path, append, Encoding.GetEncoding(932)))
			{
				try
				{
					writer.Write(text);
				}
				catch
				{
					result = false;
				}
			}
		}
		catch
		{
			return false;
		}
		return result;
	}

	/// <summary>
	/// Asks a yes/no question built around label and sets the text box only on Yes.
	/// </summary>
	public static void ConfirmAndSetText(TextBox textBox, string value, string label)
	{
		DialogResult dialogResult;
		using (MessageDialog dialog = new MessageDialog(label + StringTable.ana(1299147068) + label + StringTable.ana(1299147245), StringTable.ana(1299177976), label + StringTable.ana(1299147212), textBox.Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No))
		{
			dialogResult = dialog.ShowDialog();
		}
		if (dialogResult == DialogResult.Yes)
		{
			textBox.Text = value;
		}
	}

	/// <summary>
	/// On Yes replaces the combo list with items and refits its drop-down width; returns whether
	/// the list was replaced.
	/// </summary>
	public static bool ConfirmAndReplaceItems(ComboBox comboBox, string[] items, string label, string listName)
	{
		DialogResult dialogResult;
		using (MessageDialog dialog = new MessageDialog(label + StringTable.ana(1299147231) + listName, StringTable.ana(1299177976), label + StringTable.ana(1299147212), comboBox.Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No))
		{
			dialogResult = dialog.ShowDialog();
		}
		if (dialogResult == DialogResult.Yes)
		{
			comboBox.Items.Clear();
			comboBox.Items.AddRange(items);
			ResizeDropDownWidth(comboBox);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Keeps a most-recent-first history: an existing copy is removed, the oldest item is dropped
	/// when the list is full, and the value is inserted at the top. Example: maxCount 3 with a, b,
	/// c plus d gives d, a, b. A disabled combo or an empty value changes nothing.
	/// </summary>
	public static string AddToHistory(ComboBox comboBox, int maxCount, string value)
	{
		if (comboBox.Enabled && value != string.Empty)
		{
			if (comboBox.Items.Contains(value))
			{
				comboBox.Items.Remove(value);
			}
			if (comboBox.Items.Count >= maxCount)
			{
				comboBox.Items.RemoveAt(maxCount - 1);
			}
			comboBox.Items.Insert(0, value);
			comboBox.Text = value;
			ResizeDropDownWidth(comboBox);
		}
		return value;
	}

	/// <summary>
	/// Like AddToHistory, but for existing directories only: the path is normalized first, and when
	/// no exact match exists the first case-insensitive match is removed instead. Returns the
	/// normalized path, or the input when the checks fail.
	/// </summary>
	public static string AddDirectoryToHistory(ComboBox comboBox, int maxCount, string directory)
	{
		if (comboBox.Enabled && directory != string.Empty && Directory.Exists(directory) && (File.GetAttributes(directory) & FileAttributes.Directory) != 0)
		{
			if ((directory = NormalizePath(directory, true)) != string.Empty)
			{
				if (comboBox.Items.Contains(directory))
				{
					comboBox.Items.Remove(directory);
				}
				else
				{
					for (int i = 0; i < comboBox.Items.Count; i++)
					{
						if (string.Compare(comboBox.Items[i].ToString(), directory, true) == 0)
						{
							comboBox.Items.RemoveAt(i);
							break;
						}
					}
				}
				if (comboBox.Items.Count >= maxCount)
				{
					comboBox.Items.RemoveAt(maxCount - 1);
				}
				comboBox.Items.Insert(0, directory);
				comboBox.SelectedIndex = 0;
				ResizeDropDownWidth(comboBox);
			}
		}
		return directory;
	}

	/// <summary>
	/// Selects an existing exact or case-insensitive match for the normalized directory without
	/// changing the list.
	/// </summary>
	public static string SelectMatchingDirectory(ComboBox comboBox, string directory)
	{
		if (comboBox.Enabled && directory != string.Empty && Directory.Exists(directory) && (File.GetAttributes(directory) & FileAttributes.Directory) != 0)
		{
			if ((directory = NormalizePath(directory, true)) != string.Empty)
			{
				if (comboBox.Items.Contains(directory))
				{
					comboBox.SelectedIndex = comboBox.Items.IndexOf(directory);
				}
				else
				{
					for (int i = 0; i < comboBox.Items.Count; i++)
					{
						if (string.Compare(comboBox.Items[i].ToString(), directory, true) == 0)
						{
							comboBox.SelectedIndex = i;
							break;
						}
					}
				}
			}
		}
		return directory;
	}

	/// <summary>
	/// True when the current text measures wider than the control.
	/// </summary>
	public static bool IsComboTextClipped(ComboBox comboBox)
	{
		using (Graphics graphics = comboBox.CreateGraphics())
		{
			return comboBox.Width < graphics.MeasureString(comboBox.Text, comboBox.Font).Width;
		}
	}

	/// <summary>
	/// Sets the drop-down to the widest item plus a 25-pixel margin; every item must be a string,
	/// since the loop casts each one.
	/// </summary>
	public static void ResizeDropDownWidth(ComboBox comboBox)
	{
		int width = 0;
		using (Graphics graphics = comboBox.CreateGraphics())
		{
			foreach (string item in comboBox.Items)
			{
				width = (int)Math.Max((float)width, graphics.MeasureString(item, comboBox.Font).Width);
			}
		}
		int margin = 25;
		comboBox.DropDownWidth = width + margin;
	}

	public static bool IsTextBoxTextClipped(TextBox textBox)
	{
		using (Graphics graphics = textBox.CreateGraphics())
		{
			return textBox.Width < graphics.MeasureString(textBox.Text, textBox.Font).Width;
		}
	}

	/// <summary>
	/// The separator is appended to both the extension and the list, so a match needs the extension
	/// followed by a separator; .jp therefore does not match the start of .jpg. Returns null for an
	/// empty extension or no match.
	/// </summary>
	public PluginEntry FindPluginForExtension(string extension)
	{
		if (extension != string.Empty)
		{
			foreach (string key in PluginOrder)
			{
				if (Plugins.ContainsKey(key) && Plugins[key].IsAvailable && (Plugins[key].Extensions + StringTable.ana(1299172720)).Contains(extension + StringTable.ana(1299172720)))
				{
					return Plugins[key];
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Plain data for a message: title, text, detail, whether cancel is offered and whether copying
	/// is allowed.
	/// </summary>
	public sealed class MessageInfo
	{
		public bool ShowCancel;
		public bool AllowCopy;
		public string Title = string.Empty;
		public string Text = string.Empty;
		public string Detail = string.Empty;

		public MessageInfo()
		{
		}

		public MessageInfo(bool showCancel, string title, string text, string detail, bool allowCopy)
		{
			this.ShowCancel = showCancel;
			this.Title = title;
			this.Text = text;
			this.Detail = detail;
			this.AllowCopy = allowCopy;
		}
	}

	/// <summary>
	/// String key/value store in a Hashtable, persisted by Load and Save in the escaped line format
	/// below.
	/// </summary>
	public sealed class NamedItemBag
	{
		public Hashtable Items = new Hashtable();

		public NamedItemBag()
		{
		}

		// File format: UTF-8 text, one "key=value" line per entry, keys sorted. In keys and
		// values a backslash, '=', CR and LF are written as \\, \e, \r and \n.
		public bool Load(string path)
		{
			// A missing or unreadable file returns false and keeps the current items, because
			// Clear runs only after a successful read.
			if (!File.Exists(path))
				return false;
			string[] lines;
			try
			{
				lines = File.ReadAllLines(path, Encoding.UTF8);
			}
			catch
			{
				return false;
			}
			Items.Clear();
			foreach (string line in lines)
			{
				// Split at the first raw '=': escaped keys cannot contain one, so any '=' inside a
				// value stays in the value. Lines without '=' are skipped, and a later duplicate
				// key overwrites an earlier one.
				int split = line.IndexOf('=');
				if (split >= 0)
					Items[Unescape(line.Substring(0, split))] = Unescape(line.Substring(split + 1));
			}
			return true;
		}

		public void Save(string path)
		{
			List<string> keys = new List<string>();
			foreach (object key in Items.Keys)
				keys.Add((string)key);
			// Ordinal sorting gives the same line order on every save, whatever the culture.
			keys.Sort(StringComparer.Ordinal);
			StringBuilder text = new StringBuilder();
			foreach (string key in keys)
				text.Append(Escape(key)).Append('=').Append(Escape((string)Items[key] ?? string.Empty)).Append('\n');
			// UTF-8 without a byte order mark, read back by Load as UTF-8.
			File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
		}

		public void Clear()
		{
			Items.Clear();
		}

		/// <summary>
		/// Same as SetValue: adds or overwrites.
		/// </summary>
		public void setParameter(string key, string value)
		{
			Items[key] = value;
		}

		public void SetValue(string key, string value)
		{
			Items[key] = value;
		}

		/// <summary>
		/// Key presence test, case-sensitive through Hashtable's default comparer.
		/// </summary>
		public bool search(string key)
		{
			return Items.ContainsKey(key);
		}

		public string getParameter(string key)
		{
			return getParameter(key, string.Empty);
		}

		/// <summary>
		/// The default applies only when the key is absent; a stored value is returned even when
		/// empty.
		/// </summary>
		public string getParameter(string key, string value)
		{
			return Items.ContainsKey(key) ? (string)Items[key] : value;
		}

		/// <summary>
		/// Parsed with the current culture; a missing or unparseable value gives the default.
		/// </summary>
		public int getParameter(string key, int value)
		{
			int result;
			return int.TryParse(getParameter(key, string.Empty), NumberStyles.Integer, CultureInfo.CurrentCulture, out result) ? result : value;
		}

		/// <summary>
		/// Only exact matches of the two table strings count as true or false; anything else
		/// returns the default.
		/// </summary>
		public bool getParameter(string key, bool value)
		{
			string text = getParameter(key, string.Empty);
			if (text == StringTable.Get(1299175567))
				return true;
			if (text == StringTable.Get(1299175607))
				return false;
			return value;
		}

		public ulong getParameter(string key, ulong value)
		{
			ulong result;
			return ulong.TryParse(getParameter(key, string.Empty), NumberStyles.Integer, CultureInfo.CurrentCulture, out result) ? result : value;
		}

		public decimal getParameter(string key, decimal value)
		{
			decimal result;
			return decimal.TryParse(getParameter(key, string.Empty), NumberStyles.Number, CultureInfo.CurrentCulture, out result) ? result : value;
		}

		/// <summary>
		/// Parsed with the current culture, so a value saved under another culture may fall back to
		/// the default.
		/// </summary>
		public DateTime getParameter(string key, DateTime value)
		{
			DateTime result;
			return DateTime.TryParse(getParameter(key, string.Empty), CultureInfo.CurrentCulture, DateTimeStyles.None, out result) ? result : value;
		}

		/// <summary>
		/// Backslash is escaped first so the backslashes added for =, CR and LF are not doubled
		/// afterwards. Example: a=b becomes a\eb.
		/// </summary>
		private static string Escape(string text)
		{
			return text.Replace("\\", "\\\\").Replace("=", "\\e").Replace("\r", "\\r").Replace("\n", "\\n");
		}

		/// <summary>
		/// A backslash takes the next character, mapping e, r and n back and keeping any other
		/// character as is, so \\ gives \. A lone trailing backslash stays literal.
		/// </summary>
		private static string Unescape(string text)
		{
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '\\' && i + 1 < text.Length)
				{
					c = text[++i];
					c = c == 'e' ? '=' : c == 'r' ? '\r' : c == 'n' ? '\n' : c;
				}
				result.Append(c);
			}
			return result.ToString();
		}
	}

	public sealed partial class InlineEditBox : TextBox
	{
		/// <summary>
		/// Callback slot for the edit result; the args instance below is the one passed with it.
		/// </summary>
		private InlineEditHandler editHandler;
		private bool editFinished;
		/// <summary>
		/// Built once and filled from the constructor arguments, so it carries the original tag,
		/// value and index.
		/// </summary>
		private readonly InlineEditEventArgs editArgs = new InlineEditEventArgs();

		/// <summary>
		/// Places itself on the parent at the given bounds with the starting value and takes focus;
		/// both losing focus and key presses go to EndEdit.
		/// </summary>
		public InlineEditBox(Control parent, object tag, string value, int index, int width, int height, int left, int top)
		{
			editArgs.Tag = tag;
			editArgs.Value = value;
			editArgs.Index = index;
			this.Parent = parent;
			this.Size = new Size(width, height);
			this.Left = left;
			this.Top = top;
			this.Text = value;
			this.LostFocus += new EventHandler(EndEdit);
			this.ImeMode = ImeMode.NoControl;
			this.Multiline = false;
			this.KeyDown += new KeyEventHandler(EndEdit);
			this.Focus();
		}

		public sealed class InlineEditEventArgs : EventArgs
		{
			public object Tag;
			public int Index;
			public string Value = string.Empty;

			public InlineEditEventArgs()
			{
			}
		}

		public delegate void InlineEditHandler(object sender, InlineEditEventArgs e);
	}

	public sealed class WindowOwner
	{
		/// <summary>
		/// Owner window kept by the private constructor; only the static ShowMessage is reachable
		/// from outside.
		/// </summary>
		private readonly IWin32Window owner;
		private IntPtr handle = IntPtr.Zero;

		private WindowOwner(IWin32Window owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// Shows a standard message box owned by the given window.
		/// </summary>
		public static DialogResult ShowMessage(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(owner, text, caption, buttons, icon);
		}
	}

	public sealed partial class ListViewItemComparer : IComparer
	{
		/// <summary>
		/// Holds the secondary column index; Compare sorts by SortColumn alone.
		/// </summary>
		public int SecondaryColumn;
		public int SortColumn;
		public SortOrder SortOrder;
		public ColumnSortKind SortType;
		/// <summary>
		/// Optional per-column kinds; when it covers SortColumn, Compare copies that kind into
		/// SortType, so the field keeps the last kind used.
		/// </summary>
		public ColumnSortKind[] SortTypes;
		public string[] SortLabels = new string[]
		{
			StringTable.ana(1299175607),
			StringTable.ana(1299175567)
		};

		public ListViewItemComparer(int secondaryColumn, int sortColumn, SortOrder sortOrder, ColumnSortKind sortType)
		{
			this.SecondaryColumn = secondaryColumn;
			this.SortColumn = sortColumn;
			this.SortOrder = sortOrder;
			this.SortType = sortType;
		}

		public ListViewItemComparer()
		{
			this.SecondaryColumn = 0;
			this.SortColumn = 0;
			this.SortOrder = SortOrder.Ascending;
			this.SortType = ColumnSortKind.Text;
		}

		/// <summary>
		/// Compares the SortColumn sub-item text of two list view items by the column's kind,
		/// negated for Descending and forced to 0 for None. The Number and DateTime kinds parse the
		/// text and throw if it does not parse.
		/// </summary>
		public int Compare(object x, object y)
		{
			int result = 0;
			ListViewItem itemX = (ListViewItem)x;
			ListViewItem itemY = (ListViewItem)y;
			if (SortTypes != null && SortTypes.Length > SortColumn)
			{
				SortType = SortTypes[SortColumn];
			}
			switch (SortType)
			{
			case ColumnSortKind.Number:
				result = int.Parse(itemX.SubItems[SortColumn].Text) - int.Parse(itemY.SubItems[SortColumn].Text);
				break;
			case ColumnSortKind.DateTime:
				result = DateTime.Compare(DateTime.Parse(itemX.SubItems[SortColumn].Text), DateTime.Parse(itemY.SubItems[SortColumn].Text));
				break;
			case ColumnSortKind.TextIgnoreCase:
				result = string.Compare(itemX.SubItems[SortColumn].Text, itemY.SubItems[SortColumn].Text, true);
				break;
			case ColumnSortKind.Text:
				result = string.Compare(itemX.SubItems[SortColumn].Text, itemY.SubItems[SortColumn].Text);
				break;
			case ColumnSortKind.OrdinalIgnoreCase:
				result = string.Compare(itemX.SubItems[SortColumn].Text, itemY.SubItems[SortColumn].Text, StringComparison.OrdinalIgnoreCase);
				break;
			// Left-padding to 15 characters lets shorter digit strings compare first: 9 gets one
			// more leading space than 10 and so sorts before it.
			case ColumnSortKind.PaddedText:
				result = string.Compare(itemX.SubItems[SortColumn].Text.PadLeft(15, ' '), itemY.SubItems[SortColumn].Text.PadLeft(15, ' '));
				break;
			}
			if (SortOrder == SortOrder.Descending)
			{
				result = -result;
			}
			else if (SortOrder == SortOrder.None)
			{
				result = 0;
			}
			return result;
		}
	}

	public sealed class ReservedMarker
	{
		public ReservedMarker()
		{
		}
	}

	/// <summary>
	/// One image plugin: IsAvailable and Extensions drive FindPluginForExtension, and
	/// SupportsStream makes LoadPreviewImage use GDI+ instead of the plugin loader.
	/// </summary>
	public sealed class PluginEntry
	{
		public bool IsAvailable;
		public bool SupportsStream;
		public EventHandler Changed;
		public SUSIE_CONTOL.SusiePlugin Plugin;
		public string Name = string.Empty;
		public string Extensions = string.Empty;
		public string Description = string.Empty;

		public PluginEntry()
		{
		}

		public PluginEntry(SUSIE_CONTOL.SusiePlugin plugin, bool isAvailable, string name, string extensions, string description, bool supportsStream, EventHandler changed)
		{
			this.Plugin = plugin;
			this.IsAvailable = isAvailable;
			this.Name = name;
			this.Extensions = extensions;
			this.Description = description;
			this.SupportsStream = supportsStream;
			this.Changed = changed;
		}
	}

	/// <summary>
	/// Win32 declarations for window styles, a thread-bound hook and window placement.
	/// </summary>
	public sealed class NativeMethods
	{
		[DllImport("user32.dll", EntryPoint = "GetWindowLong")]
		public static extern IntPtr GetWindowLong(IntPtr hWnd, int index);

		[DllImport("kernel32.dll", EntryPoint = "GetCurrentThreadId")]
		public static extern IntPtr GetCurrentThreadId();

		/// <summary>
		/// The HookProcedure delegate passed here has to stay referenced for as long as the hook is
		/// installed, or it can be collected while Windows still calls it.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetWindowsHookEx")]
		public static extern IntPtr SetWindowsHookEx(int hookId, HookProcedure procedure, IntPtr module, IntPtr threadId);

		[DllImport("user32.dll", EntryPoint = "UnhookWindowsHookEx")]
		public static extern bool UnhookWindowsHookEx(IntPtr hook);

		[DllImport("user32.dll", EntryPoint = "CallNextHookEx")]
		public static extern IntPtr CallNextHookEx(IntPtr hook, int code, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll", EntryPoint = "SetWindowPos")]
		public static extern bool SetWindowPos(IntPtr hWnd, int insertAfter, int x, int y, int width, int height, uint flags);

		[DllImport("user32.dll", EntryPoint = "GetWindowRect")]
		public static extern bool GetWindowRect(IntPtr hWnd, out NativeRect rect);

		public NativeMethods()
		{
		}

		/// <summary>
		/// Layout of a Win32 RECT: four edges in screen coordinates, as filled by GetWindowRect.
		/// </summary>
		public struct NativeRect
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;

			public NativeRect(int left, int top, int right, int bottom)
			{
				this.Left = left;
				this.Top = top;
				this.Right = right;
				this.Bottom = bottom;
			}
		}

		public delegate IntPtr HookProcedure(int code, IntPtr wParam, IntPtr lParam);
	}

	/// <summary>
	/// An index paired with a name.
	/// </summary>
	public sealed class IndexedName
	{
		public int Index;
		public string Name;

		public IndexedName()
		{
		}

		public IndexedName(int index, string name)
		{
			this.Index = index;
			this.Name = name;
		}
	}

	/// <summary>
	/// Cache entry for one archive level, keyed in the caller's dictionary by lowercase path
	/// prefix. Archive stays null until OpenArchiveNode opens it, and an empty Label lets it ask
	/// for a password for an encrypted inner archive.
	/// </summary>
	public sealed class CacheNode
	{
		public ZipFile Archive;
		public int Level;
		public string Location = string.Empty;
		public string Label = string.Empty;

		public CacheNode()
		{
		}

		public CacheNode(ZipFile archive)
		{
			this.Archive = archive;
		}

		public CacheNode(ZipFile archive, string location)
		{
			this.Archive = archive;
			this.Location = location;
		}

		public CacheNode(ZipFile archive, string location, string label)
		{
			this.Archive = archive;
			this.Location = location;
			this.Label = label;
		}

		public CacheNode(ZipFile archive, string location, string label, int level)
		{
			this.Archive = archive;
			this.Location = location;
			this.Label = label;
			this.Level = level;
		}

		public void SetLocation(string location)
		{
			this.Location = location;
		}

		public void SetLabel(string label)
		{
			this.Label = label;
		}

		public void SetLevel(int level)
		{
			this.Level = level;
		}
	}
}
