/*
 * Checks the listing a run writes. MakeData builds a small tree of files with known sizes and
 * write times; RunListing lists two folders and one file on the form, points the output box at an
 * empty folder, applies the test's setup, clicks the run button and returns the single file
 * written. Listed reads that file as XML and sorts its names ordinally, so each filter test
 * compares the names kept against All. Every run uses a fresh folder, so no settings or output
 * carry over between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static bSCRIBE.Tests.FormHarness;

namespace bSCRIBE.Tests
{
	/// <summary>The run: two folders and a file listed, a run through the run button.</summary>
	public class ScanTests
	{
		/// <summary>
		/// One fixed write time for every file, so date tests set their bounds relative to it.
		/// </summary>
		static readonly DateTime Written = new DateTime(2015, 6, 1, 12, 0, 0);

		/// <summary>
		/// one/a.txt (1 byte), one/b.log (50), one/.h.txt (hidden), one/sub/c.txt (200), two/d.txt (20),
		/// e.log (30), all written at Written. Returns the three paths to list.
		/// </summary>
		static string[] MakeData(string root)
		{
			var sizes = new Dictionary<string, int> { { "one/a.txt", 1 }, { "one/b.log", 50 }, { "one/.h.txt", 5 }, { "one/sub/c.txt", 200 }, { "two/d.txt", 20 }, { "e.log", 30 } };
			foreach (var entry in sizes)
			{
				string path = Path.Combine(root, entry.Key);
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				File.WriteAllBytes(path, new byte[entry.Value]);
				// Set after writing, because writing the bytes resets the write time to the
				// current moment.
				File.SetLastWriteTime(path, Written);
			}
			// Only one, two and e.log are listed; c.txt in one/sub is expected to be reached by
			// descending into one.
			return new[] { Path.Combine(root, "one"), Path.Combine(root, "two"), Path.Combine(root, "e.log") };
		}

		/// <summary>Lists the data, sets the output folder, runs setup, clicks Run; returns the listing's path.</summary>
		static string RunListing(Action<bSCRIBE> setup, Action<string> changeData = null)
		{
			string folder = NewFolder(), output = Path.Combine(folder, "out");
			Directory.CreateDirectory(output);
			string[] listed = MakeData(Path.Combine(folder, "data"));
			// Runs after MakeData and before the form starts, so it can move write times or add
			// files.
			changeData?.Invoke(Path.Combine(folder, "data"));
			Run(folder, form =>
			{
				// The array is wrapped in object[] so Call passes it as AddFiles' single argument
				// instead of spreading it as params.
				Call(form, "AddFiles", new object[] { listed });
				Control<TextBox>(form, "BackupNameTextBox").Text = output;
				setup(form);
				// SaveButton is the sender, as its click would pass.
				Click(form, "CommitAndMaybeClose", "SaveButton");
			});
			// The output folder started empty, so the run must have written exactly one file.
			string[] written = Directory.GetFiles(output);
			Assert.Single(written);
			return written[0];
		}

		static string[] XmlNames(string listing)
		{
			// Ordinal order puts .h.txt first, since '.' sorts before any letter.
			return XDocument.Load(listing).Root.Elements("file").Select(file => (string)file.Element("name")).OrderBy(n => n, StringComparer.Ordinal).ToArray();
		}

		/// <summary>
		/// No format is chosen here, so these listings are read as XML in the format the form
		/// starts with.
		/// </summary>
		static string[] Listed(Action<bSCRIBE> setup, Action<string> changeData = null)
		{
			return XmlNames(RunListing(setup, changeData));
		}

		static void Check(bSCRIBE form, string name, bool value) { Control<CheckBox>(form, name).Checked = value; }

		static readonly string[] All = { ".h.txt", "a.txt", "b.log", "c.txt", "d.txt", "e.log" };

		[Theory]
		[InlineData("TextFormatRadio")]
		[InlineData("CsvFormatRadio")]
		[InlineData("XmlFormatRadio")]
		public void RunWritesEveryListedFileInTheChosenFormat(string format)
		{
			string listing = RunListing(form => Control<RadioButton>(form, format).Checked = true);
			string[] paths;
			// XML gives each file's path element; text and CSV lines give field 4, split on a
			// comma for CSV and on a tab for text.
			if (format == "XmlFormatRadio") paths = XDocument.Load(listing).Root.Elements("file").Select(file => (string)file.Element("path")).ToArray();
			else paths = File.ReadAllLines(listing).Select(line => line.Split(format == "CsvFormatRadio" ? ',' : '\t')[4]).ToArray();
			Assert.Equal(All, paths.Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
			Assert.All(paths, path => Assert.True(File.Exists(path), path));
		}

		[Fact]
		public void HiddenFilesAndFoldersAreLeftOutUnlessShown()
		{
			// Mono marks names starting with '.' hidden; it has no system attribute to set.
			Assert.Equal(new[] { "a.txt", "b.log", "c.txt", "d.txt", "e.log" },
				Listed(form => Check(form, "ShowHiddenCheck", false), data => File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(data, "one", ".hd")).FullName, "x.txt"), "x")));
		}

		[Fact]
		public void CategoryKeepsOnlyTheExtensionsOfCheckedCategories()
		{
			Assert.Equal(new[] { ".h.txt", "a.txt", "c.txt", "d.txt" }, Listed(form =>
			{
				// A category holding "txt", checked, put into the tree and index as the form does.
				var nodes = (List<CLASS_CONTROL.ClassControl.ClassNode>)Field(form, "PendingNodes");
				// The categories test prefixes every extension with this same text; code
				// 1400000000 is added to RecentKeys too, and RefreshAllData rebuilds from both.
				nodes.Insert(nodes.Count - 1, new CLASS_CONTROL.ClassControl.ClassNode(1, "T2", true, 0, 1400000000, false, StringTable.ana(1299172720) + "txt"));
				((List<ulong>)Field(form, "RecentKeys")).Add(1400000000);
				Call(form, "RefreshAllData");
				Check(form, "ExtensionEnabledCheck", true);
			}));
		}

		[Fact]
		public void NameFilterAndSkipListsLeaveFilesOut()
		{
			Assert.Equal(new[] { "b.log", "e.log" }, Listed(form =>
			{
				Check(form, "FilterEnabledCheck", true);
				// Upper-case *.LOG still matches b.log and e.log, so the name filter ignores case.
				Control<ComboBox>(form, "FilterCombo").Text = "*.LOG";
			}));
			// SkippedFilesCombo names files to skip, SkippedFoldersCombo folders (inside a listed one) to skip.
			Assert.Equal(new[] { ".h.txt", "b.log", "d.txt", "e.log" }, Listed(form =>
			{
				Control<ComboBox>(form, "SkippedFilesCombo").Items.Add("a.txt");
				Control<ComboBox>(form, "SkippedFoldersCombo").Items.Add("sub");
			}));
		}

		[Fact]
		public void DateRangeKeepsFilesWrittenWithinIt()
		{
			// The bounds are Written minus one day to Written plus one day; a.txt, two days
			// before, and d.txt, two days after, fall outside.
			Assert.Equal(new[] { ".h.txt", "b.log", "c.txt", "e.log" }, Listed(form =>
			{
				Check(form, "DateEnabledCheck", true);
				Check(form, "DateRangeCheck", true);
				Control<DateTimePicker>(form, "DateFromPicker").Value = Written.AddDays(-1);
				Control<DateTimePicker>(form, "StartDatePicker").Value = Written;
				Control<DateTimePicker>(form, "DateToPicker").Value = Written.AddDays(1);
				Control<DateTimePicker>(form, "EndDatePicker").Value = Written;
			}, data =>
			{
				File.SetLastWriteTime(Path.Combine(data, "one", "a.txt"), Written.AddDays(-2));
				File.SetLastWriteTime(Path.Combine(data, "two", "d.txt"), Written.AddDays(2));
			}));
		}

		[Fact]
		public void DateRangeComparesAtTheSecondsThePickersShow()
		{
			// The time pickers keep milliseconds they never show.
			Assert.Equal(All, Listed(form =>
			{
				Check(form, "DateEnabledCheck", true);
				Check(form, "DateRangeCheck", true);
				Control<DateTimePicker>(form, "DateFromPicker").Value = Written;
				Control<DateTimePicker>(form, "StartDatePicker").Value = Written.AddMilliseconds(500);
				Control<DateTimePicker>(form, "DateToPicker").Value = Written;
				Control<DateTimePicker>(form, "EndDatePicker").Value = Written;
			}, data => File.SetLastWriteTime(Path.Combine(data, "e.log"), Written.AddMilliseconds(300))));
		}

		[Fact]
		public void SizeBoundsKeepFilesBetweenThem()
		{
			// Lower bound 5 and upper 50 both count: .h.txt (5) and b.log (50) stay, a.txt (1) and
			// c.txt (200) go.
			Assert.Equal(new[] { ".h.txt", "b.log", "d.txt", "e.log" }, Listed(form =>
			{
				Check(form, "ConfirmCheck", true);
				Control<NumericUpDown>(form, "ReportOffsetUpDown").Value = 5;
				Check(form, "SortDescendingCheck", true);
				Control<NumericUpDown>(form, "ReportLimitUpDown").Value = 50;
			}));
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void EmptyOrMissingOutputFolderIsRefusedWithAMessage(bool missing)
		{
			string folder = NewFolder(), output = missing ? Path.Combine(folder, "missing") : string.Empty;
			string[] listed = MakeData(Path.Combine(folder, "data"));
			// Counted before and after, so a refused run cannot have written its listing into the
			// current directory instead.
			int before = Directory.GetFiles(Environment.CurrentDirectory).Length;
			string shown = null;
			Run(folder, form =>
			{
				Call(form, "AddFiles", new object[] { listed });
				Control<TextBox>(form, "BackupNameTextBox").Text = output;
				// OK closes the message box after its text is captured.
				Answer(DialogResult.OK, dialog => shown = UpdateTests.AllText(dialog));
				Click(form, "CommitAndMaybeClose", "SaveButton");
			});
			// ValidatePattern's message: its hidden text around the folder.
			Assert.Contains(StringTable.ana(1299148652) + output + StringTable.ana(1299179668), shown);
			// A missing output folder is reported, not created.
			Assert.False(Directory.Exists(Path.Combine(folder, "missing")));
			Assert.Equal(before, Directory.GetFiles(Environment.CurrentDirectory).Length);
		}

		[Fact]
		public void RunWritesALogLineWhenTheLogIsOn()
		{
			// The trailing separator is needed because the log's name is appended without one.
			string logFolder = NewFolder() + Path.DirectorySeparatorChar;
			string listing = RunListing(form =>
			{
				Check(form, "ConfirmOverwriteCheck", true);
				Control<TextBox>(form, "RetryTextBox").Text = logFolder;
			});
			string[] lines = File.ReadAllLines(logFolder + StringTable.Get(1299175499));
			Assert.Single(lines);
			// With no filter set all six data files are listed; the line ends with a tab, 6 and a
			// tab, then the listing's path.
			Assert.EndsWith("\t6\t" + listing, lines[0]);
		}
	}
}
