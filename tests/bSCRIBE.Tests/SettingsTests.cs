/*
 * Exercises how the program's settings survive a restart, a save to file and a reload, both
 * through the main form and through the NamedItemBag key/value store directly. Most tests change
 * controls on one form, then open a second form on the same folder or load the saved bag, and
 * check that the values came back. A dialog is normally answered with Answer before the click that
 * opens it. When the dialog opens during the form's Load, a watcher thread answers it instead.
 * Form members are addressed by their names as strings, so renaming one in the form shows up only
 * when these tests run.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CLASS_CONTROL;
using Xunit;
using static bSCRIBE.Tests.FormHarness;

namespace bSCRIBE.Tests
{
	public class SettingsTests
	{
		/// <summary>
		/// Returns the first top-level node of the tree view inside the form's NodeControl; the
		/// tests read its children as the user's categories.
		/// </summary>
		static TreeNode TreeRoot(object form) { return Control<TreeView>(Field(form, "NodeControl"), "treeRule").Nodes[0]; }

		/// <summary>Adds a node under the main tree's root through the tree's own add command and names it.</summary>
		static void AddCategory(object form, string name)
		{
			object tree = Field(form, "NodeControl");
			// The add command works on SelectedTreeNode, so pointing it at the root first makes
			// the new node a child of the root, not of whatever was selected.
			SetField(tree, "SelectedTreeNode", TreeRoot(form));
			Call(tree, "onClickAdd", null, EventArgs.Empty);
			// Renames through SelectedNode, so this relies on the add command leaving the new node
			// selected.
			Control<TreeView>(tree, "treeRule").SelectedNode.Text = name;
		}

		[Fact]
		public void SettingsChangedInTheProgramComeBackAfterARestart()
		{
			// Both runs share this folder, so the second form starts from whatever the first one
			// left in it.
			string folder = NewFolder();
			bool advanced = false;
			Run(folder, form =>
			{
				CheckBox check = Control<CheckBox>(form, "AdvancedCheck");
				// Flipping from the default, rather than setting a literal, makes the check hold
				// whatever the starting value is.
				advanced = check.Checked = !check.Checked;
				Control<ColumnHeader>(form, "NameColumn").Width = 123;
				Control<ColumnHeader>(form, "SizeColumn").Width = 77;
				ComboBox history = Control<ComboBox>(form, "ScheduleCombo");
				ShellUtilities.AddToHistory(history, history.MaxDropDownItems, @"C:\kept");
				AddCategory(form, "kept");
			});
			Run(folder, form =>
			{
				// Compares against the flipped value recorded in the first run.
				Assert.Equal(advanced, Control<CheckBox>(form, "AdvancedCheck").Checked);
				Assert.Equal(123, Control<ColumnHeader>(form, "NameColumn").Width);
				Assert.Equal(77, Control<ColumnHeader>(form, "SizeColumn").Width);
				Assert.Contains(@"C:\kept", Control<ComboBox>(form, "ScheduleCombo").Items.Cast<string>());
				Assert.Contains("kept", TreeRoot(form).Nodes.Cast<TreeNode>().Select(node => node.Text));
			});
		}

		[Fact]
		public void TabEditsReachTheSavedSettingsAndTheCategoriesDialog()
		{
			// The settings file lives in its own folder, apart from the folder the form runs on.
			string settings = Path.Combine(NewFolder(), "s.set");
			string[] inDialog = null;
			Run(NewFolder(), form =>
			{
				AddCategory(form, "saved");
				// Preloads the save dialog's answer with this path, so SaveDocumentAs writes there
				// without user input.
				AnswerFile(Control<SaveFileDialog>(form, "SaveDialog"), settings);
				Click(form, "SaveDocumentAs");
				AddCategory(form, "shown");
				// Registers OK for the next dialog and, before it closes, captures the names of
				// the children of the dialog's own tree root.
				Answer(DialogResult.OK, dialog => inDialog = Control<TreeView>(Field(dialog, "classControl"), "treeRule").Nodes[0].Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray());
				Click(form, "ShowClassDialog");
				Assert.Equal(new[] { "saved", "shown" }, TreeRoot(form).Nodes.Cast<TreeNode>().Select(node => node.Text));
			});
			// inDialog is set only inside the dialog callback, so if no dialog opened it stays
			// null and this fails.
			Assert.Equal(new[] { "saved", "shown" }, inDialog);
			ShellUtilities.NamedItemBag bag = new ShellUtilities.NamedItemBag();
			Assert.True(bag.Load(settings));
			// Saved entries sit under a fixed prefix followed by a six-digit zero-padded index
			// (index 3 gives "000003"). The test scans indices 0 to 9 and passes if any stored
			// value ends with "saved".
			Assert.Contains(Enumerable.Range(0, 10).Select(index => bag.getParameter(StringTable.Get(1299173885) + index.ToString().PadLeft(6, '0'), string.Empty)), path => path.EndsWith("saved"));
		}

		[Fact]
		public void AProjectFileSavedWithItsListRestoresOptionsTreeAndList()
		{
			string project = Path.Combine(NewFolder(), "project.bag");
			// The test assembly itself serves as a file that is known to exist.
			string file = typeof(SettingsTests).Assembly.Location;
			bool hidden = false;
			Run(NewFolder(), form =>
			{
				CheckBox check = Control<CheckBox>(form, "ShowHiddenCheck");
				hidden = check.Checked = !check.Checked;
				AddCategory(form, "project");
				Call(form, "ResetRootNodes");
				Call(form, "AddFiles", (object)new[] { file });
				// as SaveAlternateDocumentAs does once its dialog is answered
				ShellUtilities.NamedItemBag bag = new ShellUtilities.NamedItemBag();
				// The true flag asks for the complete save that includes the file list; the
				// project-file test in the window tests saves its project the same way.
				Call(form, "SaveSettings", bag, true);
				bag.Save(project);
			});
			Run(NewFolder(), form =>
			{
				Call(form, "OpenAltProjectFile", project);
				Assert.Equal(hidden, Control<CheckBox>(form, "ShowHiddenCheck").Checked);
				Assert.Contains("project", TreeRoot(form).Nodes.Cast<TreeNode>().Select(node => node.Text));
				// Subitem 4 is the path column, which holds the full path.
				Assert.Equal(new[] { file }, Control<ListView>(form, "FileListView").Items.Cast<ListViewItem>().Select(item => item.SubItems[4].Text));
			});
		}

		[Fact]
		public void ASettingsFileFromANewerVersionIsRefusedWithTheErrorDialog()
		{
			string folder = NewFolder();
			string version = StringTable.Get(1299175641);
			// Reads the non-public static VersionMinor by reflection, so the test follows whatever
			// version the build carries.
			int current = (int)typeof(bSCRIBE).GetField("VersionMinor", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
			ShellUtilities.NamedItemBag newer = new ShellUtilities.NamedItemBag();
			// Writes a version one above the current one, plus an entry with value 321 that must
			// not end up as the name column width.
			newer.SetValue(version, (current + 1).ToString());
			newer.SetValue(StringTable.Get(1299174709), "321");
			newer.Save(Path.Combine(folder, "settings.bag"));

			// The dialog opens in the form's Load, before Run's body: answer it from outside.
			string caption = null;
			// Polls every 50 ms for up to 200 tries, about 10 seconds, and stops once a caption is
			// recorded. Invoke runs the lambda on the dialog's UI thread, and setting DialogResult
			// closes the modal dialog.
			Thread watcher = new Thread(() =>
			{
				for (int wait = 0; wait < 200 && caption == null; wait++)
				{
					Thread.Sleep(50);
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open is MessageDialog);
					if (dialog != null) dialog.Invoke((Action)(() => { caption = dialog.Text; dialog.DialogResult = DialogResult.OK; }));
				}
			});
			watcher.Start();
			// If the width is still not 321, the newer file was not applied.
			Run(folder, form => Assert.NotEqual(321, Control<ColumnHeader>(form, "NameColumn").Width));
			// Joining before reading caption ensures the watcher has finished writing it.
			watcher.Join();
			Assert.Equal(StringTable.Get(1299175532), caption);
			ShellUtilities.NamedItemBag saved = new ShellUtilities.NamedItemBag();
			Assert.True(saved.Load(Path.Combine(folder, "settings.bag")));
			// Afterwards the file must hold the current version again, meaning the refused file
			// was replaced.
			Assert.Equal(current, saved.getParameter(version, -1));
		}

		[Fact]
		public void TheStoreKeepsKeysAndValuesWithEqualsNewlinesAndBackslashes()
		{
			string path = Path.Combine(NewFolder(), "store.bag");
			ShellUtilities.NamedItemBag bag = new ShellUtilities.NamedItemBag();
			// The key and value hold '=', backslashes, a literal backslash-n and a real CRLF,
			// characters a line-based key=value file would have to escape.
			bag.SetValue("a=b\\n", "x=1\r\ny\\e\\");
			bag.SetValue("n", "12");
			bag.Save(path);
			ShellUtilities.NamedItemBag read = new ShellUtilities.NamedItemBag();
			Assert.True(read.Load(path));
			Assert.Equal("x=1\r\ny\\e\\", read.getParameter("a=b\\n"));
			// The int overload parses the stored "12"; the default 0 would show a failed parse.
			Assert.Equal(12, read.getParameter("n", 0));
			// "a" must not be found, so the key "a=b\n" was not split at its '='.
			Assert.False(read.search("a"));
			// A missing file is reported as false rather than thrown.
			Assert.False(read.Load(path + ".missing"));
		}

		[Fact]
		public void ResetTemplateClearListAndClearAllAnsweredYes()
		{
			Run(NewFolder(), form =>
			{
				CheckBox check = Control<CheckBox>(form, "ShowHiddenCheck");
				bool initial = check.Checked;
				check.Checked = !initial;
				Answer(DialogResult.Yes);
				// Resetting the template while the box is flipped stores !initial as the template
				// value.
				Click(form, "ConfirmResetTemplate");
				check.Checked = initial;
				Answer(DialogResult.Yes);
				Click(form, "ConfirmClearList");
				// Clearing the list brought back the template value, so the box shows !initial
				// even though it was just set to initial.
				Assert.Equal(!initial, check.Checked);
				Answer(DialogResult.Yes);
				Click(form, "ConfirmClearAll");
				// Clear all returns the box to initial, its built-in default.
				Assert.Equal(initial, check.Checked);
				check.Checked = !initial;
				Answer(DialogResult.Yes);
				Click(form, "ConfirmClearList");
				// Clear list now yields initial, so clear all also replaced the template.
				Assert.Equal(initial, check.Checked);
			});
		}
	}
}
