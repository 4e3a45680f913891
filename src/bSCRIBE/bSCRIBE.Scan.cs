using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace bSCRIBE {
	public partial class bSCRIBE {
		/// <summary>
		/// The run: goes through every listed file and folder (column 4, folders recursively) and
		/// writes the files the filters let through to a listing in the folder in
		/// BackupNameTextBox, under the name PathLabel previews, as text, CSV or XML. A listed
		/// folder is always entered; the folder filters apply to the folders found inside it.
		/// fromMenu is true when BackupSettingsMenu started the run; nothing shown in the code
		/// depends on it.
		/// </summary>
		private void StartScan(bool fromMenu) {
			string folder = BackupNameTextBox.Text;
			// ValidatePattern shows its own message for an empty or missing folder.
			if(!ValidatePattern(folder)) { return; }

			SetControlsEnabled(false);
			try {
				ScanFilter filter = new ScanFilter(this);
				List<FileInfo> found = new List<FileInfo>();
				HashSet<string> seen = new HashSet<string>(StringComparer.Ordinal);
				foreach(ListViewItem item in FileListView.Items) {
					string path = item.SubItems[4].Text;
					if(Directory.Exists(path)) {
						ScanFolder(new DirectoryInfo(path), filter, found, seen);
					} else if(File.Exists(path)) {
						AddScannedFile(new FileInfo(path), filter, found, seen);
					}
				}

				string target = Path.Combine(folder, NextListingName(folder));
				try {
					if(XmlFormatRadio.Checked) {
						WriteXmlListing(target, found);
					} else {
						WriteDelimitedListing(target, found, CsvFormatRadio.Checked);
					}
				} catch(Exception ex) {
					MessageDialog dialog = new MessageDialog(ex.Message, target, ProgramTitle, this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
					dialog.ShowDialog(this);
					dialog.Dispose();
					return;
				}

				CountLabel.Text = found.Count.ToString();
				StatusLabel.Text = target;
				// One line per run: time, count, listing.
				if(ConfirmOverwriteCheck.Checked) {
					ShellUtilities.WriteTextWithEncoding(RetryTextBox.Text + StringTable.Get(1299175499), DateTime.Now.ToString(CultureInfo.InvariantCulture) + "\t" + found.Count.ToString() + "\t" + target + Environment.NewLine, true);
				}
			} finally {
				SetControlsEnabled(true);
			}
		}

		/// <summary>
		/// Files first, then subfolders, each in name order. Folders that cannot be read and
		/// reparse points (links, which could loop) are passed over.
		/// </summary>
		private void ScanFolder(DirectoryInfo directory, ScanFilter filter, List<FileInfo> found, HashSet<string> seen) {
			FileInfo[] files;
			DirectoryInfo[] folders;
			try {
				files = directory.GetFiles();
				folders = directory.GetDirectories();
			} catch(UnauthorizedAccessException) {
				return;
			} catch(IOException) {
				return;
			}
			Array.Sort(files, (a, b) => string.CompareOrdinal(a.Name, b.Name));
			Array.Sort(folders, (a, b) => string.CompareOrdinal(a.Name, b.Name));
			foreach(FileInfo file in files) { AddScannedFile(file, filter, found, seen); }
			foreach(DirectoryInfo sub in folders) {
				if(filter.Enters(sub)) { ScanFolder(sub, filter, found, seen); }
			}
		}

		private static void AddScannedFile(FileInfo file, ScanFilter filter, List<FileInfo> found, HashSet<string> seen) {
			if(filter.Allows(file) && seen.Add(file.FullName)) { found.Add(file); }
		}

		/// <summary>
		/// The name PathLabel previews: numbered (MoveRadio) or from the date pattern (CopyRadio).
		/// When the name changes with its number, the first number whose file does not exist yet is
		/// taken, so no listing is overwritten; otherwise an existing file of that name is replaced.
		/// </summary>
		private string NextListingName(string folder) {
			if(!MoveRadio.Checked && !CopyRadio.Checked) { return PathLabel.Text; }
			string first = ListingName(1);
			if(first == ListingName(2)) { return first; }
			int number = 1;
			string name = first;
			while(File.Exists(Path.Combine(folder, name))) { name = ListingName(++number); }
			return name;
		}

		private string ListingName(int number) {
			if(MoveRadio.Checked) {
				return NameFormatter.NumberedName(true, PathTextBox.Text, number, (int)IntervalUpDown.Value, StringTable.sHT[29]);
			}
			return NameFormatter.DatedName(true, number, DateTime.Now, DateTime.Now, PathCombo.Text, StringTable.sHT[29]).Replace(StringTable.sHT[1], string.Empty);
		}

		/// <summary>The five list columns as AddRootItem fills them: name, size, type, date, full path.</summary>
		private static string[] ListingColumns(FileInfo file) {
			return new string[] { file.Name, file.Length.ToString(), GetFileTypeDescription(file.Extension) ?? string.Empty, file.LastWriteTime.ToString(), file.FullName };
		}

		private static string[] ListingHeaders() {
			return new string[] { StringTable.Get(1299181069), StringTable.Get(1299181062), StringTable.Get(1299181077), StringTable.Get(1299181294), StringTable.Get(1299181307) };
		}

		/// <summary>Plain text (tab between columns) or CSV (RFC 4180 quoting); the header line with ReportHeaderCheck.</summary>
		private void WriteDelimitedListing(string target, List<FileInfo> found, bool csv) {
			using(StreamWriter writer = new StreamWriter(target, false, new UTF8Encoding(false))) {
				if(ReportHeaderCheck.Checked) { writer.WriteLine(JoinColumns(ListingHeaders(), csv)); }
				foreach(FileInfo file in found) { writer.WriteLine(JoinColumns(ListingColumns(file), csv)); }
			}
		}

		private static string JoinColumns(string[] columns, bool csv) {
			if(!csv) { return string.Join("\t", columns); }
			string[] quoted = new string[columns.Length];
			for(int index = 0 ; index < columns.Length ; index++) {
				string value = columns[index];
				quoted[index] = value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) == -1 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
			}
			return string.Join(",", quoted);
		}

		/// <summary>
		/// XML: &lt;listing&gt; holding one &lt;file&gt; per file with the five columns as child
		/// elements. XML has no header line, so ReportHeaderCheck does not apply.
		/// </summary>
		private static void WriteXmlListing(string target, List<FileInfo> found) {
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.Encoding = new UTF8Encoding(false);
			string[] names = new string[] { "name", "size", "type", "date", "path" };
			using(XmlWriter writer = XmlWriter.Create(target, settings)) {
				writer.WriteStartDocument();
				writer.WriteStartElement("listing");
				foreach(FileInfo file in found) {
					string[] columns = ListingColumns(file);
					writer.WriteStartElement("file");
					for(int index = 0 ; index < names.Length ; index++) { writer.WriteElementString(names[index], columns[index]); }
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
				writer.WriteEndDocument();
			}
		}

		/// <summary>
		/// The run's filters, read once from the controls when the run starts.
		/// </summary>
		private sealed class ScanFilter {
			readonly bool showHidden, showSystem;
			readonly HashSet<string> categories;
			readonly Regex namePattern;
			readonly HashSet<string> skipFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			readonly HashSet<string> skipFolders = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			readonly DateTime fromTime, toTime;
			readonly decimal minSize, maxSize;

			public ScanFilter(bSCRIBE form) {
				showHidden = form.ShowHiddenCheck.Checked;
				showSystem = form.ShowSystemCheck.Checked;
				// The checked categories' extensions (the index RebuildNodeIndex keeps, keyed as
				// BuildExtensionIndex keys them), less those left unchecked in ProfileList.
				if(form.ExtensionEnabledCheck.Checked) {
					categories = new HashSet<string>(form.ExtensionIndex.Keys, StringComparer.OrdinalIgnoreCase);
					categories.ExceptWith(form.CheckedItemsText(false, form.ProfileList).Split(new string[] { StringTable.Get(1299181141) }, StringSplitOptions.RemoveEmptyEntries));
				}
				// The name filter: FilterCombo's text as a wildcard pattern (* and ?), matched against the file name.
				if(form.FilterEnabledCheck.Checked && form.FilterCombo.Text != string.Empty) {
					namePattern = new Regex("^" + Regex.Escape(form.FilterCombo.Text).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
				}
				foreach(object entry in form.SkippedFilesCombo.Items) { skipFiles.Add(entry.ToString()); }
				foreach(object entry in form.SkippedFoldersCombo.Items) { skipFolders.Add(entry.ToString()); }
				// The time pickers show whole seconds: bounds and write times are compared at that.
				fromTime = form.DateEnabledCheck.Checked ? WholeSeconds(form.DateFromPicker.Value.Date + form.StartDatePicker.Value.TimeOfDay) : DateTime.MinValue;
				toTime = form.DateRangeCheck.Checked ? WholeSeconds(form.DateToPicker.Value.Date + form.EndDatePicker.Value.TimeOfDay) : DateTime.MaxValue;
				minSize = form.ConfirmCheck.Checked ? form.ReportOffsetUpDown.Value : decimal.Zero;
				maxSize = form.SortDescendingCheck.Checked ? form.ReportLimitUpDown.Value : decimal.MaxValue;
			}

			static DateTime WholeSeconds(DateTime time) {
				return time.AddTicks(-(time.Ticks % TimeSpan.TicksPerSecond));
			}

			bool AttributesAllowed(FileAttributes attributes) {
				return (showHidden || (attributes & FileAttributes.Hidden) == 0) && (showSystem || (attributes & FileAttributes.System) == 0);
			}

			public bool Enters(DirectoryInfo folder) {
				return (folder.Attributes & FileAttributes.ReparsePoint) == 0 && AttributesAllowed(folder.Attributes) && !skipFolders.Contains(folder.Name);
			}

			public bool Allows(FileInfo file) {
				if(!AttributesAllowed(file.Attributes) || skipFiles.Contains(file.Name)) { return false; }
				if(categories != null && (file.Extension.Length < 2 || !categories.Contains(StringTable.ana(1299172720) + file.Extension.Substring(1)))) { return false; }
				if(namePattern != null && !namePattern.IsMatch(file.Name)) { return false; }
				DateTime written = WholeSeconds(file.LastWriteTime);
				if(written < fromTime || written > toTime) { return false; }
				return file.Length >= minSize && file.Length <= maxSize;
			}
		}

		/// <summary>
		/// Fetches the version text from address and compares it with this build. The config
		/// file's appSettings key "UpdateAddress", when set, replaces address. The served text's
		/// first line is "version [build]": version packed like BuildDate (major*10000 +
		/// minor*100 + patch), written as digits with or without separators ("13.04.15" or
		/// "130415", as FormatVersion writes it), build a number like BuildNumber; with no build
		/// only the versions are compared. A manual check always says whether a newer version
		/// exists, an automatic one only when it does. Returns false when it could not check.
		/// </summary>
		public bool CheckForUpdate(string address, bool manual) {
			string served;
			try {
				string setting = System.Configuration.ConfigurationManager.AppSettings["UpdateAddress"];
				if(!string.IsNullOrEmpty(setting)) { address = setting; }
				WebRequest request = WebRequest.Create(address);
				request.Timeout = 5000;
				using(WebResponse response = request.GetResponse())
				using(StreamReader reader = new StreamReader(response.GetResponseStream())) {
					served = reader.ReadLine();
				}
			} catch(Exception) {
				return false;
			}
			if(served == null) { return false; }

			string[] parts = served.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			int version, build = BuildNumber;
			if(parts.Length == 0 || !int.TryParse(Regex.Replace(parts[0], "[^0-9]", string.Empty), NumberStyles.None, CultureInfo.InvariantCulture, out version)) { return false; }
			if(parts.Length > 1 && !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out build)) { return false; }

			bool newer = version > BuildDate || (version == BuildDate && build > BuildNumber);
			if(manual || newer) {
				string text = newer ? "A newer version is available." : "No newer version is available.";
				string detail = "Available: " + FormatVersion(version) + " (" + build.ToString() + ")" + Environment.NewLine + "This: " + FormatVersion(BuildDate) + " (" + BuildNumber.ToString() + ")";
				MessageDialog dialog = new MessageDialog(text, detail, ProgramTitle + StringTable.sHT[53], this.Font, SystemIcons.Information, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
				dialog.ShowDialog(this);
				dialog.Dispose();
			}
			return true;
		}
	}
}
