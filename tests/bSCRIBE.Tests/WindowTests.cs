/*
 * Drives the main window through FormHarness. Controls are found by field name, private handlers
 * such as HandleFilesDropped and SortByColumn are called directly with hand-built event args, and
 * dialogs are answered before the action that opens them. Each test makes files in a fresh folder
 * and runs the form on it. The helpers at the top build a file-drop event, zero-filled files of a
 * given size, and the list of shown names. Together the tests cover control wiring, list contents
 * and sorting, the run button's enabled state, project loading, the name preview and the help
 * error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CLASS_CONTROL;
using Xunit;
using static bSCRIBE.Tests.FormHarness;

namespace bSCRIBE.Tests
{
	/// <summary>The main window's controls and wiring and its jobs.</summary>
	public class WindowTests
	{
		static DragEventArgs Drop(params string[] paths)
		{
			// The DataObject carries the paths under FileDrop; position and key state are zero.
			return new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
		}

		static string MakeFile(string folder, string name, int size)
		{
			string path = Path.Combine(folder, name);
			// The content is all zero bytes; only the length matters, because the size column
			// shows it (a 3-byte file shows "3").
			File.WriteAllBytes(path, new byte[size]);
			return path;
		}

		/// <summary>
		/// An item's Text is its first subitem, the name column.
		/// </summary>
		static string[] Names(ListView list) { return list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray(); }

		[Fact]
		public void EveryGroupOfControlsIsOnTheFormAndACheckBoxEnablesItsGroup()
		{
			Run(NewFolder(), form =>
			{
				foreach (string name in new[] { "ConfirmDeleteCheck", "XmlFormatRadio", "ExtensionList", "LockCombo", "PathTextBox", "ReportLimitUpDown", "StartDatePicker", "RetryGroup", "SaveButton", "PathLabel", "FileListView", "MainTabs", "NodeControl" })
					Assert.Same(form, Control<Control>(form, name).FindForm());
				Assert.True(Control<ComboBox>(form, "LockCombo").Items.Count > 0);
				Assert.Equal(999999999m, Control<NumericUpDown>(form, "ReportLimitUpDown").Maximum);
				Assert.Equal(4, Control<TabControl>(form, "MainTabs").TabPages.Count);
				ListView list = Control<ListView>(form, "FileListView");
				Assert.True(list.AllowDrop && form.AllowDrop);
				// The columns must come in this order; the tests read the path as SubItems[4] and
				// the size as column 1.
				Assert.Equal(new[] { "NameColumn", "SizeColumn", "TypeColumn", "DateColumn", "PathColumn" }.Select(name => Field(form, name)), list.Columns.Cast<object>());
				// The preview test clicks this item to insert its date token.
				Assert.Equal("0", Control<ToolStripMenuItem>(form, "FirstToken0Menu").Tag);
				Assert.NotNull(Control<ContextMenuStrip>(form, "TrayContextMenu"));
				Assert.Same(form, Control<ToolStripDropDownButton>(form, "ToolsDropDown").Owner.FindForm());

				// The designer's wiring: ticking the box enables its group.
				CheckBox check = Control<CheckBox>(form, "ConfirmDeleteCheck");
				GroupBox group = Control<GroupBox>(form, "RetryGroup");
				// Setting false first makes the later true an actual change, so the wiring fires
				// whatever the default was.
				check.Checked = false;
				Assert.False(group.Enabled);
				check.Checked = true;
				Assert.True(group.Enabled);
			});
		}

		[Fact]
		public void DroppedFilesAreListedAndAPathAlreadyListedIsOnlySelected()
		{
			string folder = NewFolder();
			string file = MakeFile(folder, "a.txt", 3);
			Run(folder, form =>
			{
				ListView list = Control<ListView>(form, "FileListView");
				// A file and a folder are dropped, and each gets its own row, giving 2 items.
				Call(form, "HandleFilesDropped", list, Drop(file, folder));
				Assert.Equal(2, list.Items.Count);
				ListViewItem item = list.Items.Cast<ListViewItem>().Single(i => i.SubItems[4].Text == file);
				Assert.Equal(new[] { "a.txt", "3" }, new[] { item.SubItems[0].Text, item.SubItems[1].Text });
				list.SelectedItems.Clear();
				// With the name upper-cased, the duplicate check must ignore case: no third row is
				// added and the existing row is selected.
				Call(form, "HandleFilesDropped", list, Drop(file.Replace("a.txt", "A.TXT")));
				Assert.Equal(2, list.Items.Count);
				Assert.True(item.Selected);
			});
		}

		[Fact]
		public void ColumnClicksSortByNameAndSizeAndASecondClickFlipsTheOrder()
		{
			string folder = NewFolder();
			string[] files = { MakeFile(folder, "a", 30), MakeFile(folder, "b", 5), MakeFile(folder, "c", 200) };
			Run(folder, form =>
			{
				ListView list = Control<ListView>(form, "FileListView");
				Call(form, "AddFiles", new object[] { files });
				// Column 1 is size: 30, 5 and 200 bytes sort ascending to b, a, c, and the size
				// header gains a prefix.
				Call(form, "SortByColumn", list, new ColumnClickEventArgs(1));
				Assert.Equal(new[] { "b", "a", "c" }, Names(list));
				Assert.Equal(StringTable.Get(1299181300) + StringTable.Get(1299181062), list.Columns[1].Text);
				// A second click on the same column reverses the order to c, a, b and swaps the
				// header prefix.
				Call(form, "SortByColumn", list, new ColumnClickEventArgs(1));
				Assert.Equal(new[] { "c", "a", "b" }, Names(list));
				Assert.Equal(StringTable.Get(1299181249) + StringTable.Get(1299181062), list.Columns[1].Text);
				// Sorting by name gives a, b, c, and the size header drops its prefix.
				Call(form, "SortByColumn", list, new ColumnClickEventArgs(0));
				Assert.Equal(new[] { "a", "b", "c" }, Names(list));
				Assert.Equal(StringTable.Get(1299181062), list.Columns[1].Text);
			});
		}

		[Fact]
		public void APathColumnClickAfterASizeSortSortsByPath()
		{
			string folder = NewFolder();
			string[] files = { MakeFile(folder, "b", 5), MakeFile(folder, "a", 30) };
			Run(folder, form =>
			{
				ListView list = Control<ListView>(form, "FileListView");
				Call(form, "AddFiles", new object[] { files });
				Call(form, "SortByColumn", list, new ColumnClickEventArgs(1));
				// After a size sort (b before a), a click on the path column sorts by full path;
				// both files share the folder, so a comes first.
				Call(form, "SortByColumn", list, new ColumnClickEventArgs(4));
				Assert.Equal(new[] { "a", "b" }, Names(list));
			});
		}

		[Fact]
		public void AFolderTypedIntoTheOutputBoxEnablesRunAndTheRunWritesThere()
		{
			string folder = NewFolder(), output = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
			string file = MakeFile(folder, "a.txt", 1);
			Run(folder, form =>
			{
				Button run = Control<Button>(form, "SaveButton");
				TextBox target = Control<TextBox>(form, "BackupNameTextBox");
				// Cleared first so the drop alone cannot enable Run.
				target.Text = string.Empty;
				Call(form, "HandleFilesDropped", Control<ListView>(form, "FileListView"), Drop(file));
				target.Text = output;
				// With a file listed, typing an existing folder enables Run.
				Assert.True(run.Enabled);
				run.PerformClick();
				target.Text = string.Empty;
				Assert.False(run.Enabled);
			});
			// The run wrote exactly one file into the output folder.
			Assert.Single(Directory.GetFiles(output));
		}

		[Fact]
		public void RunIsEnabledOnlyWithFilesAndAFolderAndAMissingFolderIsRefused()
		{
			string folder = NewFolder();
			string file = MakeFile(folder, "a.txt", 1);
			Run(folder, form =>
			{
				Button run = Control<Button>(form, "SaveButton");
				TextBox target = Control<TextBox>(form, "BackupNameTextBox");
				ListView list = Control<ListView>(form, "FileListView");
				target.Text = string.Empty;
				Call(form, "HandleFilesDropped", list, Drop(file));
				// A listed file but no target folder leaves Run disabled.
				Assert.False(run.Enabled);
				string shown = null;
				// The message sits in the dialog control named "text", captured to check that it
				// names the missing path.
				Answer(DialogResult.OK, dialog => shown = dialog.Controls.Find("text", true)[0].Text);
				Call(form, "HandleDropSingleFile", target, Drop(Path.Combine(folder, "missing")));
				Assert.Contains(Path.Combine(folder, "missing"), shown);
				// The refused path is not put into the box.
				Assert.Equal(string.Empty, target.Text);
				Assert.False(run.Enabled);
				Call(form, "HandleDropSingleFile", target, Drop(folder));
				Assert.Equal(folder, target.Text);
				Assert.True(run.Enabled);
				Click(form, "SelectAllItems", "SelectAllMenu");
				Click(form, "RemoveSelectedItems", "RemoveButton");
				// Removing every row disables Run again, even though the folder stays set.
				Assert.False(run.Enabled);
			});
		}

		[Fact]
		public void ResetDefaultsRestoresTheTreeAndTheIndexHoldsOnlyCheckedCategories()
		{
			Run(NewFolder(), form =>
			{
				ClassControl tree = Control<ClassControl>(form, "NodeControl");
				// PendingNodes is seeded with FirstClassNodes so the reset can be seen replacing
				// it with one entry per node in AllClassNodes.
				SetField(form, "PendingNodes", ((ClassControl.ClassNode[])Field(form, "FirstClassNodes")).ToList());
				Answer(DialogResult.Yes);
				Click(form, "ConfirmResetDefaults", "ResetDefaultsMenu");
				Assert.True(tree.IsDirty);
				Assert.Equal(((Array)Field(form, "AllClassNodes")).Length, ((List<ClassControl.ClassNode>)Field(form, "PendingNodes")).Count);
				// With these two keys in RecentKeys, the rebuilt ExtensionIndex and the checked
				// entries of ProfileList must both equal the expected pair; OrderBy makes the
				// comparison ignore order.
				SetField(form, "RecentKeys", new List<ulong> { 103000000, 104000000 });
				Call(form, "RebuildNodeIndex");
				Call(form, "RefreshFilterList");
				string[] expected = { StringTable.ana(1299172720) + StringTable.Get(1299171451), StringTable.ana(1299172720) + StringTable.Get(1299171363) };
				Assert.Equal(expected.OrderBy(key => key), ((Dictionary<string, List<ulong>>)Field(form, "ExtensionIndex")).Keys.OrderBy(key => key));
				CheckedListBox filters = Control<CheckedListBox>(form, "ProfileList");
				Assert.Equal(expected.OrderBy(key => key), filters.CheckedItems.Cast<string>().OrderBy(key => key));
			});
		}

		[Fact]
		public void ProjectFilesBringBackTheirOptionsAndOnlyTheCompleteOneTheList()
		{
			string folder = NewFolder();
			string file = MakeFile(folder, "a.txt", 1);
			Run(folder, form =>
			{
				CheckBox option = Control<CheckBox>(form, "ReadOnlyCheck");
				ListView list = Control<ListView>(form, "FileListView");
				option.Checked = true;
				Call(form, "AddFiles", new object[] { new[] { file } });
				string settings = Path.Combine(folder, "s.set"), project = Path.Combine(folder, "p.prj");
				// The same form state is saved twice: without the list (false) to the settings
				// file, and complete (true) to the project file.
				foreach (bool complete in new[] { false, true })
				{
					ShellUtilities.NamedItemBag bag = new ShellUtilities.NamedItemBag();
					form.SaveSettings(bag, complete);
					bag.Save(complete ? project : settings);
				}
				option.Checked = false;
				// The option and the list are reset so that any restore becomes visible.
				list.Items.Clear();
				Call(form, "OpenProjectFile", settings);
				Assert.True(option.Checked);
				// The settings file restores the option but not the list, and the title ends with
				// the separator and the file name.
				Assert.Empty(list.Items);
				Assert.EndsWith(StringTable.sHT[54] + "s.set", form.Text);
				option.Checked = false;
				Call(form, "OpenAltProjectFile", project);
				Assert.True(option.Checked);
				// The complete file also restores the list with the file's full path.
				Assert.Equal(file, list.Items[0].SubItems[4].Text);
				Assert.EndsWith(StringTable.sHT[54] + "p.prj", form.Text);
				// Opening the project file also records its path in DefaultBackupPath.
				Assert.Equal(project, Field(form, "DefaultBackupPath"));
				// A file that holds no settings shows the settings error.
				bool shown = false;
				Answer(DialogResult.OK, dialog => shown = true);
				// The one-byte file holds no settings, so opening it must show a dialog.
				Call(form, "OpenProjectFile", file);
				Assert.True(shown);
			});
		}

		[Fact]
		public void NamePreviewStripsAnInvalidCharAndFillsTheDatePattern()
		{
			Run(NewFolder(), form =>
			{
				TextBox name = Control<TextBox>(form, "PathTextBox");
				Label preview = Control<Label>(form, "PathLabel");
				Control<NumericUpDown>(form, "IntervalUpDown").Value = 10;
				name.Text = "li/st";
				// The slash is removed from the box's own text as it is typed.
				Assert.Equal("list", name.Text);
				// The preview is the name, then the interval (10), then a fixed suffix.
				Assert.Equal("list10" + StringTable.sHT[29], preview.Text);
				ComboBox pattern = Control<ComboBox>(form, "PathCombo");
				pattern.Text = "log-";
				// Putting the caret at the end makes the token go after "log-".
				pattern.SelectionStart = pattern.Text.Length;
				Control<ToolStripMenuItem>(form, "FirstToken0Menu").PerformClick();
				Assert.Equal("log-[yyyy]", pattern.Text);
				// In the preview, [yyyy] is filled with the current year.
				Assert.Equal("log-" + DateTime.Now.Year + StringTable.sHT[29], preview.Text);
			});
		}

		[Fact]
		public void HelpWithNoHelpFileShowsTheErrorDialog()
		{
			Run(NewFolder(), form =>
			{
				string shown = null;
				Answer(DialogResult.OK, dialog => shown = dialog.Text);
				// The fresh folder has no help file, so the help command shows an error dialog
				// whose caption is checked.
				Click(form, "ShowHelpForCurrentTab", "HelpMenu");
				Assert.Equal(StringTable.ana(1299180401), shown);
			});
		}
	}
}
