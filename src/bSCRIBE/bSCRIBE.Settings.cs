/*
 * Moves the form's settings between its controls and fields and a ShellUtilities.NamedItemBag
 * key/value store, and holds small helpers for the list view, the window title, version text and
 * registry file-type names. SaveSettings empties the store, then writes each value under a key
 * taken from StringTable: booleans as one of two StringTable strings, and list entries as a key
 * prefix plus an index. ApplySettings reads those same keys back, so any change to a key or an
 * index format in one must be made in the other. ReadSettings reads key ids that SaveSettings
 * never writes, using its own index formats. All three methods rebuild or walk shared form state:
 * the combo lists, PendingNodes, SecondNodeList, ThirdNodeList, RecentKeys and FileListView.
 */
using System;

namespace bSCRIBE
{
	public partial class bSCRIBE : System.Windows.Forms.Form
	{
		/// <summary>
		/// Loads a set of options, column widths, combo lists, the PendingNodes tree and the name
		/// lists from cmFile. It returns false without touching any control when the version check
		/// fails, and true otherwise. The boolean, text and width values are read with the
		/// control's or field's current value passed as the default argument.
		/// </summary>
		public bool ReadSettings(ShellUtilities.NamedItemBag cmFile)
		{
			// Index of the next PendingNodes entry to read. Its keys are built from this value
			// padded to six digits.
			int loadCount = 0;

			// Rejects a store whose stored number is greater than VersionMinor. For example, a
			// stored 5 against a VersionMinor of 3 returns false at once, so nothing is changed. A
			// missing key is read as -1, which passes whenever VersionMinor is -1 or more.
			if (cmFile.getParameter(StringTable.Get(1299175641), -1) > VersionMinor)
				return false;

			// Each read below passes the current value as the second argument, and the return type
			// follows that argument's type: bool here, string for RetryTextBox, and int for the
			// window position and column widths.
			IsReady = cmFile.getParameter(StringTable.Get(1299175597), IsReady);
			AdvancedCheck.Checked = cmFile.getParameter(StringTable.Get(1299175559), AdvancedCheck.Checked);
			BackupPriorityCheck.Checked = cmFile.getParameter(StringTable.Get(1299176289), BackupPriorityCheck.Checked);
			BackupDifferentialCheck.Checked = cmFile.getParameter(StringTable.Get(1299176257), BackupDifferentialCheck.Checked);
			SaveWindowPositionCheck.Checked = cmFile.getParameter(StringTable.Get(1299176233), SaveWindowPositionCheck.Checked);
			MinimizeToTrayCheck.Checked = cmFile.getParameter(StringTable.Get(1299176240), MinimizeToTrayCheck.Checked);
			AutoUpdateCheck.Checked = cmFile.getParameter(StringTable.Get(1299176221), AutoUpdateCheck.Checked);
			BackupEncryptCheck.Checked = cmFile.getParameter(StringTable.Get(1299176423), BackupEncryptCheck.Checked);
			BackupSilentCheck.Checked = cmFile.getParameter(StringTable.Get(1299176390), BackupSilentCheck.Checked);
			ConfirmDeleteCheck.Checked = cmFile.getParameter(StringTable.Get(1299176353), ConfirmDeleteCheck.Checked);
			RetryAllCheck.Checked = cmFile.getParameter(StringTable.Get(1299176375), RetryAllCheck.Checked);
			RetryLogCheck.Checked = cmFile.getParameter(StringTable.Get(1299176339), RetryLogCheck.Checked);
			ElevateCheck.Checked = cmFile.getParameter(StringTable.Get(1299176063), ElevateCheck.Checked);
			RetryNotifyCheck.Checked = cmFile.getParameter(StringTable.Get(1299176026), RetryNotifyCheck.Checked);
			RetryCheck.Checked = cmFile.getParameter(StringTable.Get(1299175993), RetryCheck.Checked);
			ConfirmOverwriteCheck.Checked = cmFile.getParameter(StringTable.Get(1299175938), ConfirmOverwriteCheck.Checked);
			PermanentCheck.Checked = cmFile.getParameter(StringTable.Get(1299176168), PermanentCheck.Checked);
			ForceCheck.Checked = cmFile.getParameter(StringTable.Get(1299176180), ForceCheck.Checked);
			CancelCheck.Checked = cmFile.getParameter(StringTable.Get(1299176144), CancelCheck.Checked);
			IgnoreErrorsCheck.Checked = cmFile.getParameter(StringTable.Get(1299176127), IgnoreErrorsCheck.Checked);
			RecycleCheck.Checked = cmFile.getParameter(StringTable.Get(1299176090), RecycleCheck.Checked);
			RetryTextBox.Text = cmFile.getParameter(StringTable.Get(1299174759), RetryTextBox.Text);
			// WindowTop and WindowLeft are only stored in fields here. This method does not move
			// the form.
			WindowTop = cmFile.getParameter(StringTable.Get(1299174730), WindowTop);
			WindowLeft = cmFile.getParameter(StringTable.Get(1299174744), WindowLeft);

			// Column widths are restored in pixels as int values, one key per column.
			DateColumn.Width = cmFile.getParameter(StringTable.Get(1299174697), DateColumn.Width);
			NameColumn.Width = cmFile.getParameter(StringTable.Get(1299174709), NameColumn.Width);
			PathColumn.Width = cmFile.getParameter(StringTable.Get(1299174673), PathColumn.Width);
			SizeColumn.Width = cmFile.getParameter(StringTable.Get(1299174909), SizeColumn.Width);
			TypeColumn.Width = cmFile.getParameter(StringTable.Get(1299174873), TypeColumn.Width);

			// The list is cleared before the loop, so even a store that holds no entries leaves
			// the combo empty.
			ScheduleCombo.Items.Clear();

			// Entries are keyed as a prefix plus an unpadded index and read in order. Loading
			// stops at the first missing index or at MaxDropDownItems. For example, with keys for
			// 0, 1 and 3 and a limit of 8, only the first two entries are loaded.
			for (int i = 0; i < ScheduleCombo.MaxDropDownItems; i++)
			{
				if (cmFile.search(StringTable.Get(1299174821) + i.ToString()) == false)
					break;

				ScheduleCombo.Items.Add(cmFile.getParameter(StringTable.Get(1299174821) + i.ToString()));
			}

			// The drop-down width is resized once, after all items are in, so it fits the longest
			// loaded entry.
			ShellUtilities.ResizeDropDownWidth(ScheduleCombo);

			FilterCombo.Items.Clear();

			for (int i = 0; i < FilterCombo.MaxDropDownItems; i++)
			{
				if (cmFile.search(StringTable.Get(1299174794) + i.ToString()) == false)
					break;

				FilterCombo.Items.Add(cmFile.getParameter(StringTable.Get(1299174794) + i.ToString()));

				// Here the resize runs after each added item rather than once after the loop.
				ShellUtilities.ResizeDropDownWidth(FilterCombo);
			}

			ReportCombo.Items.Clear();

			for (int i = 0; i < ReportCombo.MaxDropDownItems; i++)
			{
				if (cmFile.search(StringTable.Get(1299174803) + i.ToString()) == false)
					break;

				ReportCombo.Items.Add(cmFile.getParameter(StringTable.Get(1299174803) + i.ToString()));
			}

			ShellUtilities.ResizeDropDownWidth(ReportCombo);

			PathCombo.Items.Clear();

			for (int i = 0; i < PathCombo.MaxDropDownItems; i++)
			{
				if (cmFile.search(StringTable.Get(1299174524) + i.ToString()) == false)
					break;

				PathCombo.Items.Add(cmFile.getParameter(StringTable.Get(1299174524) + i.ToString()));
			}

			ShellUtilities.ResizeDropDownWidth(PathCombo);

			// The tree list is rebuilt from the store. Any nodes already held are dropped first.
			PendingNodes.Clear();

			string sPath;

			// A do-while always adds at least one node. The node whose path reads as empty is
			// added too, and then ends the loop, so the list always ends with one entry that has
			// an empty path. For example, two stored paths give three nodes.
			do
			{
				// Every field of the node shares the same six-digit suffix, such as 000002 for the
				// third node. Missing fields fall back to an empty string, true, or 0. The leading
				// 1 is passed unchanged to the ClassNode constructor.
				PendingNodes.Add(new CLASS_CONTROL.ClassControl.ClassNode(1, sPath = cmFile.getParameter(StringTable.Get(1299174489) + loadCount.ToString().PadLeft(6, '0'), string.Empty), cmFile.getParameter(StringTable.Get(1299174447) + loadCount.ToString().PadLeft(6, '0'), true), cmFile.getParameter(StringTable.Get(1299174453) + loadCount.ToString().PadLeft(6, '0'), 0ul), cmFile.getParameter(StringTable.Get(1299174427) + loadCount.ToString().PadLeft(6, '0'), 0ul), cmFile.getParameter(StringTable.Get(1299174625) + loadCount.ToString().PadLeft(6, '0'), true), cmFile.getParameter(StringTable.Get(1299174647) + loadCount.ToString().PadLeft(6, '0'), string.Empty)));
				// Counts one key suffix per loop pass.
				loadCount++;
			}
			while (sPath != string.Empty);

			ExcludedNames.Clear();

			// At most 15 names are loaded, and loading stops at the first missing index. The keys
			// are not padded, so the index is just the number.
			for (int i = 0; i < 15; i++)
			{
				if (cmFile.search(StringTable.Get(1299174621) + i.ToString()) == false)
					break;

				ExcludedNames.Add(cmFile.getParameter(StringTable.Get(1299174621) + i.ToString()));
			}

			IncludedNames.Clear();

			for (int i = 0; i < 15; i++)
			{
				if (cmFile.search(StringTable.Get(1299174572) + i.ToString()) == false)
					break;

				IncludedNames.Add(cmFile.getParameter(StringTable.Get(1299174572) + i.ToString()));
			}

			// The backup name is read last, with its current text as the fallback.
			BackupNameTextBox.Text = cmFile.getParameter(StringTable.Get(1299174557), BackupNameTextBox.Text);

			// Reaching this line means the version check passed. Absent keys do not make the
			// method fail.
			return true;
		}

		/// <summary>
		/// Writes the form's state into cmFile under the keys ApplySettings reads. When complete is
		/// true, it also writes the backup name and the path text of every FileListView item.
		/// complete itself is stored as well.
		/// </summary>
		public void SaveSettings(ShellUtilities.NamedItemBag cmFile, bool complete)
		{
			// The store is emptied before any value is written.
			cmFile.Clear();

			// ApplySettings treats a store without this key as invalid, so it must be written in
			// every call.
			cmFile.setParameter(StringTable.Get(1299175270), VersionMajor.ToString());

			// Each boolean is stored as one of two fixed StringTable strings, chosen by the
			// checked state. This same pair is used for every boolean the method writes.
			cmFile.setParameter(StringTable.Get(1299175240), ReadOnlyCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299175248), StartWithWindowsCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299175224), LockCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299175169), ShowSystemCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299175190), ShowHiddenCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299175408), BackupNotifyCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));

			// One key per combo item, with an unpadded index starting at 0. ApplySettings reads
			// them back until the first missing index.
			for (int i = 0; i < SkippedFilesCombo.Items.Count; i++)
				cmFile.setParameter(StringTable.Get(1299175389) + i.ToString(), SkippedFilesCombo.Items[i].ToString());

			for (int i = 0; i < SkippedFoldersCombo.Items.Count; i++)
				cmFile.setParameter(StringTable.Get(1299175357) + i.ToString(), SkippedFoldersCombo.Items[i].ToString());

			cmFile.setParameter(StringTable.Get(1299175327), ConfirmCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			// Numeric up-down values are written with decimal.ToString, which uses the current
			// culture.
			cmFile.setParameter(StringTable.Get(1299175015), ReportOffsetUpDown.Value.ToString());
			cmFile.setParameter(StringTable.Get(1299174978), SortDescendingCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299174954), ReportLimitUpDown.Value.ToString());

			cmFile.setParameter(StringTable.Get(1299174921), DateRangeCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299174943), BackupCompressCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));

			// The date part comes from DateToPicker and the time part from EndDatePicker, each
			// under its own key. Both use the current culture's short format.
			cmFile.setParameter(StringTable.Get(1299175143), DateToPicker.Value.ToShortDateString());
			cmFile.setParameter(StringTable.Get(1299175107), EndDatePicker.Value.ToShortTimeString());
			cmFile.setParameter(StringTable.Get(1299175087), DateEnabledCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299175093), BackupVerifyCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299175069), DateFromPicker.Value.ToShortDateString());
			cmFile.setParameter(StringTable.Get(1299173753), StartDatePicker.Value.ToShortTimeString());

			cmFile.setParameter(StringTable.Get(1299173701), FilterEnabledCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			// The combo's current text is saved, not its item list.
			cmFile.setParameter(StringTable.Get(1299173674), FilterCombo.Text);
			cmFile.setParameter(StringTable.Get(1299173687), SelectAllCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299173649), ExcludeEnabledCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));

			// Reused as the running index for each node list and for the recent keys, and reset
			// before each loop.
			int nodeCount = 0;

			foreach (CLASS_CONTROL.ClassControl.ClassNode ccNode in PendingNodes)
			{
				// The six fields of each node share one suffix, the index padded to six digits.
				// For example, the 13th node writes keys ending in 000012, and index 1000000 would
				// write seven digits. The trailing empty-path node that the loaders add is written
				// like any other node.
				cmFile.setParameter(StringTable.Get(1299173885) + nodeCount.ToString().PadLeft(6, '0'), ccNode.path);
				cmFile.setParameter(StringTable.Get(1299173829) + nodeCount.ToString().PadLeft(6, '0'), ccNode.expand == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
				cmFile.setParameter(StringTable.Get(1299173805) + nodeCount.ToString().PadLeft(6, '0'), ccNode.parent.ToString());
				cmFile.setParameter(StringTable.Get(1299173813) + nodeCount.ToString().PadLeft(6, '0'), ccNode.classData.code.ToString());
				cmFile.setParameter(StringTable.Get(1299173789) + nodeCount.ToString().PadLeft(6, '0'), ccNode.classData.link == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
				cmFile.setParameter(StringTable.Get(1299173477) + nodeCount.ToString().PadLeft(6, '0'), ccNode.classData.exts);
				nodeCount++;
			}

			// SecondNodeList uses its own key prefixes, so its indices start again at zero.
			nodeCount = 0;

			foreach (CLASS_CONTROL.ClassControl.ClassNode ccNode in SecondNodeList)
			{
				cmFile.setParameter(StringTable.Get(1299173453) + nodeCount.ToString().PadLeft(6, '0'), ccNode.path);
				cmFile.setParameter(StringTable.Get(1299173458) + nodeCount.ToString().PadLeft(6, '0'), ccNode.expand == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
				cmFile.setParameter(StringTable.Get(1299173435) + nodeCount.ToString().PadLeft(6, '0'), ccNode.parent.ToString());
				cmFile.setParameter(StringTable.Get(1299173376) + nodeCount.ToString().PadLeft(6, '0'), ccNode.classData.code.ToString());
				cmFile.setParameter(StringTable.Get(1299173609) + nodeCount.ToString().PadLeft(6, '0'), ccNode.classData.link == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
				cmFile.setParameter(StringTable.Get(1299173630) + nodeCount.ToString().PadLeft(6, '0'), ccNode.classData.exts);
				nodeCount++;
			}

			// ThirdNodeList also has its own prefixes and restarts at zero.
			nodeCount = 0;

			foreach (CLASS_CONTROL.ClassControl.ClassNode ccNode in ThirdNodeList)
			{
				cmFile.setParameter(StringTable.Get(1299173575) + nodeCount.ToString().PadLeft(6, '0'), ccNode.path);
				cmFile.setParameter(StringTable.Get(1299173547) + nodeCount.ToString().PadLeft(6, '0'), ccNode.expand == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
				cmFile.setParameter(StringTable.Get(1299173567) + nodeCount.ToString().PadLeft(6, '0'), ccNode.parent.ToString());
				cmFile.setParameter(StringTable.Get(1299173507) + nodeCount.ToString().PadLeft(6, '0'), ccNode.classData.code.ToString());
				cmFile.setParameter(StringTable.Get(1299173527) + nodeCount.ToString().PadLeft(6, '0'), ccNode.classData.link == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
				cmFile.setParameter(StringTable.Get(1299174267) + nodeCount.ToString().PadLeft(6, '0'), ccNode.classData.exts);
				nodeCount++;
			}

			cmFile.setParameter(StringTable.Get(1299174223), SizeEnabledCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299174226), TargetPrefix);
			// The count is stored because ApplySettings reads exactly this many recent keys. It
			// does not probe for the end of the list.
			cmFile.setParameter(StringTable.Get(1299174181), RecentKeys.Count.ToString());

			nodeCount = 0;

			foreach (ulong recentKey in RecentKeys)
				cmFile.setParameter(StringTable.Get(1299174153) + nodeCount++.ToString().PadLeft(3, '0'), recentKey.ToString());

			cmFile.setParameter(StringTable.Get(1299174172), ScheduleEnabledCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299174370), ExtensionEnabledCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));

			// Only the checked state is saved, keyed by item position, so reading it back assumes
			// the list holds the same items in the same order.
			for (int i = 0; i < ExtensionList.Items.Count; i++)
				cmFile.setParameter(StringTable.Get(1299174350) + i.ToString(), ExtensionList.GetItemChecked(i) == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));

			cmFile.setParameter(StringTable.Get(1299174363), XmlFormatRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299174305), ModeRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299174280), ConfirmAllCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299174288), VerifyRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299174011), ExcludeRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299173956), LinkRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299173921), ArchiveCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299173942), PinCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299173919), StartupCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299174116), BackupSplitCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));

			for (int i = 0; i < ConfirmList.Items.Count; i++)
				cmFile.setParameter(StringTable.Get(1299174092) + i.ToString(), ConfirmList.GetItemChecked(i) == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));

			cmFile.setParameter(StringTable.Get(1299174105), BackupLogCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));

			for (int i = 0; i < ExcludeList.Items.Count; i++)
				cmFile.setParameter(StringTable.Get(1299174052) + i.ToString(), ExcludeList.GetItemChecked(i) == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));

			cmFile.setParameter(StringTable.Get(1299174065), VerboseCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299174047), AutoRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299180923), ManualRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299180868), SelectedOnlyRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299180832), ShowDetailsCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299180855), TextFormatRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299180829), CsvFormatRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299181029), ReportAllRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299180995), ReportCombo.Text);
			cmFile.setParameter(StringTable.Get(1299180960), ReportEnabledCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299180938), ReportHeaderCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299180950), ShowPreviewCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299180669), ThrottleUpDown.Value.ToString());
			cmFile.setParameter(StringTable.Get(1299180634), NotifyCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299180580), SortCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299180559), MoveRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299180781), PathTextBox.Text);
			cmFile.setParameter(StringTable.Get(1299180787), IntervalUpDown.Value.ToString());
			cmFile.setParameter(StringTable.Get(1299180762), CopyRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299180728), PathCombo.Text);
			cmFile.setParameter(StringTable.Get(1299180697), OptionCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299181410), HistoryCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			// The selected index is stored as an int. It is -1 when nothing is selected.
			cmFile.setParameter(StringTable.Get(1299181388), LockCombo.SelectedIndex.ToString());
			cmFile.setParameter(StringTable.Get(1299181397), RetryEnabledCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299181372), ArchiveRarRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299181336), ArchiveTarRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299181543), ArchiveZipRadio.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299181509), PauseCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299181486), ResumeCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			cmFile.setParameter(StringTable.Get(1299181449), ThrottleCheck.Checked == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));
			// Records whether this store also carries the backup name and file list.
			cmFile.setParameter(StringTable.Get(1299181456), complete == true ? StringTable.Get(1299175567) : StringTable.Get(1299175607));

			if (complete == true)
			{
				cmFile.setParameter(StringTable.Get(1299181154), BackupNameTextBox.Text);

				nodeCount = 0;

				// The text of sub-item 4, the fifth column, is saved for each item in display
				// order. Every item must therefore have at least five sub-items. Keys use a
				// six-digit padded index, matching what ApplySettings searches for.
				foreach (System.Windows.Forms.ListViewItem item in FileListView.Items)
					cmFile.setParameter(StringTable.Get(1299181121) + nodeCount++.ToString().PadLeft(6, '0'), item.SubItems[4].Text);
			}
		}

		/// <summary>
		/// Restores what SaveSettings wrote. The main tree, the backup name and the file list are
		/// reloaded only when complete is true. SecondNodeList, ThirdNodeList and RecentKeys are
		/// always replaced. Returns false, with nothing changed, when the store lacks the version
		/// key.
		/// </summary>
		public bool ApplySettings(ShellUtilities.NamedItemBag cmFile, bool complete)
		{
			// The key is the one SaveSettings writes with VersionMajor. Only its presence is
			// tested, through the -1 default, not its value.
			if (cmFile.getParameter(StringTable.Get(1299175270), -1) == -1)
				return false;

			int i;
			string sPath;

			// As in ReadSettings, each control's current value is the fallback passed to
			// getParameter.
			ReadOnlyCheck.Checked = cmFile.getParameter(StringTable.Get(1299175240), ReadOnlyCheck.Checked);
			StartWithWindowsCheck.Checked = cmFile.getParameter(StringTable.Get(1299175248), StartWithWindowsCheck.Checked);
			LockCheck.Checked = cmFile.getParameter(StringTable.Get(1299175224), LockCheck.Checked);
			ShowSystemCheck.Checked = cmFile.getParameter(StringTable.Get(1299175169), ShowSystemCheck.Checked);
			ShowHiddenCheck.Checked = cmFile.getParameter(StringTable.Get(1299175190), ShowHiddenCheck.Checked);
			BackupNotifyCheck.Checked = cmFile.getParameter(StringTable.Get(1299175408), BackupNotifyCheck.Checked);

			// Reads up to 10000 entries and stops at the first missing index.
			for (i = 0; i < 10000; i++)
			{
				if (cmFile.search(StringTable.Get(1299175389) + i.ToString()) == false)
					break;

				// getParameter without a default returns the stored string for a key that search
				// has just confirmed.
				string skippedFile = cmFile.getParameter(StringTable.Get(1299175389) + i.ToString());

				// The field and the combo are cleared only once a first entry is found. A store
				// with no entries therefore leaves the existing list and LogFilePath as they were.
				if (i == 0)
				{
					LogFilePath = string.Empty;
					SkippedFilesCombo.Items.Clear();
				}

				// Every entry is appended followed by a separator, so two entries a and b give a,
				// separator, b, separator.
				LogFilePath += skippedFile + StringTable.Get(1299181141);
				SkippedFilesCombo.Items.Add(skippedFile);

				ShellUtilities.ResizeDropDownWidth(SkippedFilesCombo);
			}

			for (i = 0; i < 10000; i++)
			{
				if (cmFile.search(StringTable.Get(1299175357) + i.ToString()) == false)
					break;

				string skippedFolder = cmFile.getParameter(StringTable.Get(1299175357) + i.ToString());

				if (i == 0)
				{
					SearchPattern = string.Empty;
					SkippedFoldersCombo.Items.Clear();
				}

				// Built the same way as LogFilePath, from the folder entries.
				SearchPattern += skippedFolder + StringTable.Get(1299181141);
				SkippedFoldersCombo.Items.Add(skippedFolder);

				ShellUtilities.ResizeDropDownWidth(SkippedFoldersCombo);
			}

			// The assignment sets the checkbox and also supplies the condition. The stored offset
			// is used only when the box ends up checked; otherwise the offset is zeroed.
			if (ConfirmCheck.Checked = cmFile.getParameter(StringTable.Get(1299175327), ConfirmCheck.Checked))
				ReportOffsetUpDown.Value = cmFile.getParameter(StringTable.Get(1299175015), ReportOffsetUpDown.Value);
			else
				ReportOffsetUpDown.Value = decimal.Zero;

			// When unchecked the limit is reset to its Maximum rather than read.
			if (SortDescendingCheck.Checked = cmFile.getParameter(StringTable.Get(1299174978), SortDescendingCheck.Checked))
				ReportLimitUpDown.Value = cmFile.getParameter(StringTable.Get(1299174954), ReportLimitUpDown.Value);
			else
				ReportLimitUpDown.Value = ReportLimitUpDown.Maximum;

			// When the range is off, both pickers are set to the current time, so a stored range
			// is dropped.
			if (DateRangeCheck.Checked = cmFile.getParameter(StringTable.Get(1299174921), DateRangeCheck.Checked))
			{
				DateToPicker.Value = cmFile.getParameter(StringTable.Get(1299175143), DateToPicker.Value);
				EndDatePicker.Value = cmFile.getParameter(StringTable.Get(1299175107), EndDatePicker.Value);
			}
			else
			{
				DateToPicker.Value = System.DateTime.Now;
				EndDatePicker.Value = System.DateTime.Now;
			}

			BackupVerifyCheck.Checked = cmFile.getParameter(StringTable.Get(1299175093), BackupVerifyCheck.Checked);

			// Works like the block above, for the other date and time pair.
			if (DateEnabledCheck.Checked = cmFile.getParameter(StringTable.Get(1299175087), DateEnabledCheck.Checked))
			{
				DateFromPicker.Value = cmFile.getParameter(StringTable.Get(1299175069), DateFromPicker.Value);
				StartDatePicker.Value = cmFile.getParameter(StringTable.Get(1299173753), StartDatePicker.Value);
			}
			else
			{
				DateFromPicker.Value = System.DateTime.Now;
				StartDatePicker.Value = System.DateTime.Now;
			}

			BackupCompressCheck.Checked = cmFile.getParameter(StringTable.Get(1299174943), BackupCompressCheck.Checked);
			FilterEnabledCheck.Checked = cmFile.getParameter(StringTable.Get(1299173701), FilterEnabledCheck.Checked);
			// The filter combo's text is restored; its item list is left as it is.
			FilterCombo.Text = cmFile.getParameter(StringTable.Get(1299173674), FilterCombo.Text);
			SelectAllCheck.Checked = cmFile.getParameter(StringTable.Get(1299173687), SelectAllCheck.Checked);
			ExcludeEnabledCheck.Checked = cmFile.getParameter(StringTable.Get(1299173649), ExcludeEnabledCheck.Checked);

			// Only a file saved with its list brings the main tree back; the template applied at
			// start would otherwise replace the tree the main settings file keeps between runs.
			if (complete == true)
			{
				PendingNodes.Clear();

				i = 0;

				do
				{
					// Builds the main tree from the keys SaveSettings writes for PendingNodes. It
					// ends on the first empty path, which is added too, and passes 1 as the
					// constructor's first argument.
					PendingNodes.Add(new CLASS_CONTROL.ClassControl.ClassNode(1, sPath = cmFile.getParameter(StringTable.Get(1299173885) + i.ToString().PadLeft(6, '0'), string.Empty), cmFile.getParameter(StringTable.Get(1299173829) + i.ToString().PadLeft(6, '0'), true), cmFile.getParameter(StringTable.Get(1299173805) + i.ToString().PadLeft(6, '0'), 0ul), cmFile.getParameter(StringTable.Get(1299173813) + i.ToString().PadLeft(6, '0'), 0ul), cmFile.getParameter(StringTable.Get(1299173789) + i.ToString().PadLeft(6, '0'), true), cmFile.getParameter(StringTable.Get(1299173477) + i.ToString().PadLeft(6, '0'), string.Empty)));
					i++;
				}
				while (sPath != string.Empty);
			}

			// This list is replaced on every call, whatever the value of complete.
			SecondNodeList.Clear();

			i = 0;

			do
			{
				// Same loop as above, with this list's own key prefixes and 3 as the constructor's
				// first argument.
				SecondNodeList.Add(new CLASS_CONTROL.ClassControl.ClassNode(3, sPath = cmFile.getParameter(StringTable.Get(1299173453) + i.ToString().PadLeft(6, '0'), string.Empty), cmFile.getParameter(StringTable.Get(1299173458) + i.ToString().PadLeft(6, '0'), true), cmFile.getParameter(StringTable.Get(1299173435) + i.ToString().PadLeft(6, '0'), 0ul), cmFile.getParameter(StringTable.Get(1299173376) + i.ToString().PadLeft(6, '0'), 0ul), cmFile.getParameter(StringTable.Get(1299173609) + i.ToString().PadLeft(6, '0'), true), cmFile.getParameter(StringTable.Get(1299173630) + i.ToString().PadLeft(6, '0'), string.Empty)));
				i++;
			}
			while (sPath != string.Empty);

			ThirdNodeList.Clear();

			i = 0;

			do
			{
				// Same loop again, with 4 as the first argument.
				ThirdNodeList.Add(new CLASS_CONTROL.ClassControl.ClassNode(4, sPath = cmFile.getParameter(StringTable.Get(1299173575) + i.ToString().PadLeft(6, '0'), string.Empty), cmFile.getParameter(StringTable.Get(1299173547) + i.ToString().PadLeft(6, '0'), true), cmFile.getParameter(StringTable.Get(1299173567) + i.ToString().PadLeft(6, '0'), 0ul), cmFile.getParameter(StringTable.Get(1299173507) + i.ToString().PadLeft(6, '0'), 0ul), cmFile.getParameter(StringTable.Get(1299173527) + i.ToString().PadLeft(6, '0'), true), cmFile.getParameter(StringTable.Get(1299174267) + i.ToString().PadLeft(6, '0'), string.Empty)));
				i++;
			}
			while (sPath != string.Empty);

			ScheduleEnabledCheck.Checked = cmFile.getParameter(StringTable.Get(1299174172), ScheduleEnabledCheck.Checked);
			SizeEnabledCheck.Checked = cmFile.getParameter(StringTable.Get(1299174223), SizeEnabledCheck.Checked);

			TargetPrefix = cmFile.getParameter(StringTable.Get(1299174226), TargetPrefix);

			// A missing count gives 0, so RecentKeys ends up empty.
			int searchCount = cmFile.getParameter(StringTable.Get(1299174181), 0);

			RecentKeys.Clear();

			for (i = 0; i < searchCount; i++)
			{
				// Keys use the same three-digit padding as SaveSettings. A missing key adds 0
				// rather than stopping the loop.
				RecentKeys.Add(cmFile.getParameter(StringTable.Get(1299174153) + i.ToString().PadLeft(3, '0'), 0ul));
			}

			ExtensionEnabledCheck.Checked = cmFile.getParameter(StringTable.Get(1299174370), ExtensionEnabledCheck.Checked);

			// Only the items already in the list are restored. Stored states at indices past
			// Items.Count are ignored.
			for (i = 0; i < ExtensionList.Items.Count; i++)
				ExtensionList.SetItemChecked(i, cmFile.getParameter(StringTable.Get(1299174350) + i.ToString(), ExtensionList.GetItemChecked(i)));

			// Radio buttons are set one after another in this order.
			XmlFormatRadio.Checked = cmFile.getParameter(StringTable.Get(1299174363), XmlFormatRadio.Checked);
			ModeRadio.Checked = cmFile.getParameter(StringTable.Get(1299174305), ModeRadio.Checked);
			ConfirmAllCheck.Checked = cmFile.getParameter(StringTable.Get(1299174280), ConfirmAllCheck.Checked);
			VerifyRadio.Checked = cmFile.getParameter(StringTable.Get(1299174288), VerifyRadio.Checked);
			ExcludeRadio.Checked = cmFile.getParameter(StringTable.Get(1299174011), ExcludeRadio.Checked);
			LinkRadio.Checked = cmFile.getParameter(StringTable.Get(1299173956), LinkRadio.Checked);
			ArchiveCheck.Checked = cmFile.getParameter(StringTable.Get(1299173921), ArchiveCheck.Checked);
			PinCheck.Checked = cmFile.getParameter(StringTable.Get(1299173942), PinCheck.Checked);
			StartupCheck.Checked = cmFile.getParameter(StringTable.Get(1299173919), StartupCheck.Checked);
			BackupSplitCheck.Checked = cmFile.getParameter(StringTable.Get(1299174116), BackupSplitCheck.Checked);

			for (i = 0; i < ConfirmList.Items.Count; i++)
				ConfirmList.SetItemChecked(i, cmFile.getParameter(StringTable.Get(1299174092) + i.ToString(), ConfirmList.GetItemChecked(i)));

			for (i = 0; i < ExcludeList.Items.Count; i++)
				ExcludeList.SetItemChecked(i, cmFile.getParameter(StringTable.Get(1299174052) + i.ToString(), ExcludeList.GetItemChecked(i)));

			AutoRadio.Checked = cmFile.getParameter(StringTable.Get(1299174047), AutoRadio.Checked);
			ManualRadio.Checked = cmFile.getParameter(StringTable.Get(1299180923), ManualRadio.Checked);
			SelectedOnlyRadio.Checked = cmFile.getParameter(StringTable.Get(1299180868), SelectedOnlyRadio.Checked);
			VerboseCheck.Checked = cmFile.getParameter(StringTable.Get(1299174065), VerboseCheck.Checked);
			BackupLogCheck.Checked = cmFile.getParameter(StringTable.Get(1299174105), BackupLogCheck.Checked);
			ShowDetailsCheck.Checked = cmFile.getParameter(StringTable.Get(1299180832), ShowDetailsCheck.Checked);
			TextFormatRadio.Checked = cmFile.getParameter(StringTable.Get(1299180855), TextFormatRadio.Checked);
			CsvFormatRadio.Checked = cmFile.getParameter(StringTable.Get(1299180829), CsvFormatRadio.Checked);
			ReportAllRadio.Checked = cmFile.getParameter(StringTable.Get(1299181029), ReportAllRadio.Checked);
			ReportCombo.Text = cmFile.getParameter(StringTable.Get(1299180995), ReportCombo.Text);
			ReportEnabledCheck.Checked = cmFile.getParameter(StringTable.Get(1299180960), ReportEnabledCheck.Checked);
			ReportHeaderCheck.Checked = cmFile.getParameter(StringTable.Get(1299180938), ReportHeaderCheck.Checked);
			ShowPreviewCheck.Checked = cmFile.getParameter(StringTable.Get(1299180950), ShowPreviewCheck.Checked);
			// Each stored decimal is assigned to an up-down control, which accepts only values
			// within its Minimum and Maximum.
			ThrottleUpDown.Value = cmFile.getParameter(StringTable.Get(1299180669), ThrottleUpDown.Value);
			NotifyCheck.Checked = cmFile.getParameter(StringTable.Get(1299180634), NotifyCheck.Checked);
			SortCheck.Checked = cmFile.getParameter(StringTable.Get(1299180580), SortCheck.Checked);
			MoveRadio.Checked = cmFile.getParameter(StringTable.Get(1299180559), MoveRadio.Checked);
			PathTextBox.Text = cmFile.getParameter(StringTable.Get(1299180781), PathTextBox.Text);
			IntervalUpDown.Value = cmFile.getParameter(StringTable.Get(1299180787), IntervalUpDown.Value);
			CopyRadio.Checked = cmFile.getParameter(StringTable.Get(1299180762), CopyRadio.Checked);
			PathCombo.Text = cmFile.getParameter(StringTable.Get(1299180728), PathCombo.Text);
			OptionCheck.Checked = cmFile.getParameter(StringTable.Get(1299180697), OptionCheck.Checked);
			HistoryCheck.Checked = cmFile.getParameter(StringTable.Get(1299181410), HistoryCheck.Checked);
			// SelectedIndex accepts -1, which clears the selection, or an index below
			// LockCombo.Items.Count.
			LockCombo.SelectedIndex = cmFile.getParameter(StringTable.Get(1299181388), LockCombo.SelectedIndex);
			RetryEnabledCheck.Checked = cmFile.getParameter(StringTable.Get(1299181397), RetryEnabledCheck.Checked);
			ArchiveRarRadio.Checked = cmFile.getParameter(StringTable.Get(1299181372), ArchiveRarRadio.Checked);
			ArchiveTarRadio.Checked = cmFile.getParameter(StringTable.Get(1299181336), ArchiveTarRadio.Checked);
			ArchiveZipRadio.Checked = cmFile.getParameter(StringTable.Get(1299181543), ArchiveZipRadio.Checked);
			PauseCheck.Checked = cmFile.getParameter(StringTable.Get(1299181509), PauseCheck.Checked);
			ResumeCheck.Checked = cmFile.getParameter(StringTable.Get(1299181486), ResumeCheck.Checked);
			ThrottleCheck.Checked = cmFile.getParameter(StringTable.Get(1299181449), ThrottleCheck.Checked);

			if (complete == true)
			{
				// An empty string is the fallback here, not the current text, so a missing name
				// clears the box.
				BackupNameTextBox.Text = cmFile.getParameter(StringTable.Get(1299181154), string.Empty);

				// BeginUpdate and EndUpdate bracket the reload so the list view is not redrawn for
				// each added item.
				FileListView.BeginUpdate();
				FileListView.Items.Clear();

				// Indices are padded to six digits to match SaveSettings. Loading stops at the
				// first missing index or after ten million entries.
				for (i = 0; i < 10000000; i++)
				{
					if (cmFile.search(StringTable.Get(1299181121) + i.ToString().PadLeft(6, '0')) == false)
						break;

					// Each stored path string is handed to AddRootItem.
					this.AddRootItem(cmFile.getParameter(StringTable.Get(1299181121) + i.ToString().PadLeft(6, '0')));
				}

				FileListView.EndUpdate();
			}

			// Reached whenever the version key was present.
			return true;
		}

		/// <summary>
		/// Stores the flag in IsSorted and begins or ends a list view update. The WinForms update
		/// calls nest, so each true call needs a later false call.
		/// </summary>
		private void SetListUpdating(bool enable)
		{
			// The assignment both stores the flag and acts as the test.
			if (IsSorted = enable)
				FileListView.BeginUpdate();
			else
				FileListView.EndUpdate();
		}

		/// <summary>
		/// Sets the form caption. It is ProgramTitle, then a bracketed message part only when
		/// ErrorMessage or StatusMessage has text, then folderName. When both have text, a
		/// separator goes between them. For example, with only an error the title is ProgramTitle,
		/// opener, error, closer, folderName.
		/// </summary>
		private void SetWindowTitle(string folderName)
		{
			this.Text = ProgramTitle + ((ErrorMessage + StatusMessage != string.Empty) ? (StringTable.Get(1299181101) + ErrorMessage + ((ErrorMessage != string.Empty && StatusMessage != string.Empty) ? StringTable.Get(1299181093) : string.Empty) + StatusMessage + StringTable.Get(1299181116)) : string.Empty) + folderName;
		}

		/// <summary>
		/// Resets all five header texts from StringTable, then marks the column ListSorter sorts
		/// by.
		/// </summary>
		private void SetColumnHeaders()
		{
			NameColumn.Text = StringTable.Get(1299181069);
			SizeColumn.Text = StringTable.Get(1299181062);
			TypeColumn.Text = StringTable.Get(1299181077);
			DateColumn.Text = StringTable.Get(1299181294);
			PathColumn.Text = StringTable.Get(1299181307);

			// The marker is put in front of the sorted column's header after all five headers are
			// reset, so it is never applied twice. ListSorter.columnIndex must be a valid column index.
			FileListView.Columns[ListSorter.columnIndex].Text = (ListSorter.sortOrder == System.Windows.Forms.SortOrder.Descending ? StringTable.Get(1299181249) : StringTable.Get(1299181300)) + FileListView.Columns[ListSorter.columnIndex].Text;
		}

		/// <summary>
		/// Splits a packed version number into three parts. The last two parts are padded to two
		/// digits and joined by a StringTable separator. For example, 10203 gives 1, 02, 03, and
		/// 123456 gives 12, 34, 56.
		/// </summary>
		public static string FormatVersion(int version)
		{
			return (version / 10000).ToString() + StringTable.Get(1299172720) + ((version / 100) % 100).ToString().PadLeft(2, '0') + StringTable.Get(1299172720) + (version % 100).ToString().PadLeft(2, '0');
		}

		/// <summary>
		/// Looks up a readable type name for a file extension in HKEY_CLASSES_ROOT. It takes the
		/// class name from the extension key's default value, then that class key's default value.
		/// Any exception is swallowed and an empty string is returned.
		/// </summary>
		private static string GetFileTypeDescription(string extension)
		{
			// An empty extension skips the registry and returns an empty string.
			if (extension != string.Empty)
			{
				try
				{
					using (Microsoft.Win32.RegistryKey extensionKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(extension))
					{
						// With no registry entry, the extension minus its first character,
						// normally the dot, is joined to a StringTable suffix. For example, .abc
						// becomes abc plus that suffix.
						if (extensionKey == null)
							return extension.Substring(1) + StringTable.Get(1299181274);

						string className;

						// An extension key with no default value gets the same fallback text as a
						// missing key.
						if ((className = (string)extensionKey.GetValue(string.Empty)) == null)
							return extension.Substring(1) + StringTable.Get(1299181274);

						using (Microsoft.Win32.RegistryKey classKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(className))
						{
							// RegistryKey.GetValue returns null when the class key has no default
							// value, so null can be returned here. A non-string value makes the
							// cast throw, which the catch below turns into an empty string.
							if (classKey != null)
								return (string)classKey.GetValue(string.Empty);
						}
					}
				}
				catch
				{
				}
			}

			// Reached when the extension is empty, when the class key is missing, or after a
			// caught exception.
			return string.Empty;
		}
	}
}
