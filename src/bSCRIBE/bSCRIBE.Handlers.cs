/*
 * Event handlers for a Windows Forms main window: they add files and folders to a list view, keep
 * skip lists in combo boxes, enable dependent controls from checkboxes and radio buttons, open and
 * save settings documents, and load or save a tree of class nodes. Most handlers end with
 * UpdateControlStates so the form's enabled state follows each change. Handlers that save settings
 * or open option dialogs first flush a dirty NodeControl through ResetAndRefresh and clear
 * IsDirty, so edits in the tree are rebuilt before use. Drag-and-drop comes in pairs: one handler
 * sets the drop effect, the other acts on the drop. Loading the class tree sends each serialized
 * type name through a nested binder that accepts a fixed set of types.
 */
namespace bSCRIBE
{
	public partial class bSCRIBE : System.Windows.Forms.Form
	{
		#region Event handlers

		/// <summary>
		/// As in AddFiles, the match against column 4 ignores case, so the same folder chosen with
		/// different casing only selects its row.
		/// </summary>
		private void BrowseFolder(object sender, System.EventArgs e) { FolderDialog.Description = SaveName + StringTable.sHT[15]; FolderDialog.ShowNewFolderButton = false; if (FolderDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) { FileListView.BeginUpdate(); int index = -1; foreach (System.Windows.Forms.ListViewItem item in FileListView.Items) { if (string.Compare(item.SubItems[4].Text, FolderDialog.SelectedPath, true) == 0) { index = item.Index; item.Selected = true; break; } } if (index == -1) index = AddRootItem(FolderDialog.SelectedPath).Index; FileListView.EndUpdate(); Activate(); FileListView.EnsureVisible(index); FileListView.Focus(); } FolderDialog.Dispose(); UpdateControlStates(); }
		/// <summary>
		/// CheckFileExists is off, so names typed into the dialog reach AddFiles even if no such
		/// file exists. Every property is set again on each call because the dialog is disposed
		/// after every use.
		/// </summary>
		private void OpenFiles(object sender, System.EventArgs e) { OpenDialog.InitialDirectory = StringTable.sHT[9]; OpenDialog.Title = SaveName + StringTable.sHT[12]; OpenDialog.Multiselect = true; OpenDialog.FilterIndex = 1; OpenDialog.Filter = StringTable.sHT[10]; OpenDialog.RestoreDirectory = true; OpenDialog.CheckFileExists = false; if (OpenDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK && OpenDialog.FilterIndex != 0) AddFiles(OpenDialog.FileNames); OpenDialog.Dispose(); UpdateControlStates(); }
		/// <summary>
		/// Only a file-drop list on the clipboard is taken, and it goes through AddFiles, so pasted
		/// paths get the same duplicate check as opened or dropped ones.
		/// </summary>
		private void PasteFiles(object sender, System.EventArgs e) { if (System.Windows.Forms.Clipboard.ContainsFileDropList()) AddFiles((string[])System.Windows.Forms.Clipboard.GetDataObject().GetData(System.Windows.Forms.DataFormats.FileDrop)); UpdateControlStates(); }
		/// <summary>
		/// Each path is compared, ignoring case, with column 4 of every row, so the work grows as
		/// files times rows. A path already listed selects its row, and any other path gets a new
		/// row from AddRootItem. index keeps the row of the last path, and that row is scrolled
		/// into view. Example: with one row holding "c:\a", dropping "C:\A" and "c:\b" selects the
		/// existing row, adds one row for "c:\b", and scrolls to it. A null array changes nothing,
		/// and the cursor is left as it was.
		/// </summary>
		private void AddFiles(string[] files) { if (files != null) { System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor; int index = 0; FileListView.BeginUpdate(); foreach (string file in files) { index = -1; foreach (System.Windows.Forms.ListViewItem item in FileListView.Items) { if (string.Compare(item.SubItems[4].Text, file, true) == 0) { index = item.Index; item.Selected = true; break; } } if (index == -1) index = AddRootItem(file).Index; } FileListView.EndUpdate(); Activate(); FileListView.EnsureVisible(index); FileListView.Focus(); System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default; } }
		/// <summary>
		/// Only a Yes answer changes state, and then IsReady becomes true and HistoryRunButton is
		/// disabled. Any other result leaves both unchanged.
		/// </summary>
		private void ConfirmAndDisable(object sender, System.EventArgs e) { MessageDialog dialog = new MessageDialog(StringTable.sHT[32], StringTable.sHT[27], StringTable.sHT[26], this.Font, System.Drawing.SystemIcons.Question, 3, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No); System.Windows.Forms.DialogResult result = dialog.ShowDialog(this); dialog.Dispose(); if (System.Windows.Forms.DialogResult.Yes == result) { IsReady = true; HistoryRunButton.Enabled = false; } }
		/// <summary>
		/// BeginUpdate and EndUpdate wrap the removals so the list redraws once, and
		/// UpdateControlStates then recomputes the controls that depend on the row count.
		/// </summary>
		private void RemoveSelectedItems(object sender, System.EventArgs e) { FileListView.BeginUpdate(); foreach (object item in FileListView.SelectedItems) ((System.Windows.Forms.ListViewItem)item).Remove(); FileListView.EndUpdate(); UpdateControlStates(); }
		/// <summary>
		/// The remove button and the delete menu item share one state: both are enabled while at
		/// least one row is selected.
		/// </summary>
		private void UpdateSelectionButtons(object sender, System.EventArgs e) { RemoveButton.Enabled = DeleteItemMenu.Enabled = FileListView.SelectedItems.Count != 0; }
		private void SyncPrimaryOptionEnabled(object sender, System.EventArgs e) { RetryGroup.Enabled = ConfirmDeleteCheck.Checked; }
		private void SyncSecondaryOptionEnabled(object sender, System.EventArgs e) { DeleteGroup.Enabled = ConfirmOverwriteCheck.Checked; }
		/// <summary>
		/// The dialog opens at the folder already in RetryTextBox. On OK the text box gets the new
		/// folder, and WriteTextWithEncoding is called with that folder joined to a StringTable.ana
		/// value, an empty string, and false.
		/// </summary>
		private void BrowseTargetFolder(object sender, System.EventArgs e) { FolderDialog.Description = StringTable.sHT[38]; FolderDialog.ShowNewFolderButton = true; FolderDialog.SelectedPath = RetryTextBox.Text; if (FolderDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) { RetryTextBox.Text = FolderDialog.SelectedPath; ShellUtilities.WriteTextWithEncoding(RetryTextBox.Text + StringTable.ana(1299175499), string.Empty, false); } }
		private void SelectAllItems(object sender, System.EventArgs e) { FileListView.BeginUpdate(); foreach (object item in FileListView.Items) ((System.Windows.Forms.ListViewItem)item).Selected = true; FileListView.EndUpdate(); FileListView.Focus(); }
		/// <summary>
		/// ListSorter gets the clicked column before Sort runs, so the sort uses the new column.
		/// SetColumnHeaders runs afterwards so the headers show the state that was just applied.
		/// </summary>
		private void SortByColumn(object sender, System.Windows.Forms.ColumnClickEventArgs e) { ListSorter.ToggleSortColumn(e.Column); FileListView.Sort(); SetColumnHeaders(); }
		/// <summary>
		/// StartScan gets true only when the sender is BackupSettingsMenu. If IsSearching is true
		/// after the scan starts, IsSplit is set before Close, as in ExitApplication.
		/// </summary>
		private void CommitAndMaybeClose(object sender, System.EventArgs e) { if (NodeControl.IsDirty) { ResetAndRefresh(); NodeControl.IsDirty = false; } StartScan(sender == BackupSettingsMenu); UpdateControlStates(); if (IsSearching) { IsSplit = true; this.Close(); } }
		/// <summary>
		/// A folder is used only if ValidatePattern accepts it. The assignment inside the call puts
		/// the folder into BackupNameTextBox and also passes it to AddToHistory, which is capped at
		/// the combo's MaxDropDownItems.
		/// </summary>
		private void BrowseSourceFolder(object sender, System.EventArgs e) { FolderDialog.Description = SaveName + StringTable.sHT[21]; FolderDialog.ShowNewFolderButton = true; FolderDialog.SelectedPath = BackupNameTextBox.Text; if (FolderDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK && ValidatePattern(FolderDialog.SelectedPath)) ShellUtilities.AddToHistory(ScheduleCombo, ScheduleCombo.MaxDropDownItems, BackupNameTextBox.Text = FolderDialog.SelectedPath); UpdateControlStates(); }
		/// <summary>
		/// MoveRadio drives all four controls, and the preview is rebuilt so PathLabel matches the
		/// new state.
		/// </summary>
		private void UpdateNamingControls(object sender, System.EventArgs e) { this.IntervalLabel.Enabled = this.IntervalUpDown.Enabled = MoveRadio.Checked; ReportLabel.Enabled = MoveRadio.Checked; PathTextBox.Enabled = MoveRadio.Checked; UpdateFileNamePreview(sender, e); }
		/// <summary>
		/// CopyRadio enables the pattern combo and its button, and the date preview is rebuilt into
		/// the same PathLabel that UpdateFileNamePreview writes. Whichever preview ran last is the
		/// one shown.
		/// </summary>
		private void UpdatePatternControls(object sender, System.EventArgs e) { this.PathCombo.Enabled = this.ColorButton.Enabled = CopyRadio.Checked; UpdateDatePreview(sender, e); }
		private void UpdateSubOptionControls(object sender, System.EventArgs e) { ConfirmAllCheck.Enabled = LogGroup.Enabled = XmlFormatRadio.Checked; }
		/// <summary>
		/// The two checkboxes, the browse button and ReportCombo are enabled only while
		/// ReportAllRadio is checked.
		/// </summary>
		private void UpdateComboControls(object sender, System.EventArgs e) { this.ReportEnabledCheck.Enabled = this.ReportHeaderCheck.Enabled = ReportAllRadio.Checked; ReportButton.Enabled = ReportAllRadio.Checked; ReportCombo.Enabled = ReportAllRadio.Checked; }
		/// <summary>
		/// The dialog opens at ReportCombo's current text. On OK the folder goes into the combo's
		/// history, which is capped at MaxDropDownItems.
		/// </summary>
		private void BrowseComboFolder(object sender, System.EventArgs e) { FolderDialog.Description = StringTable.sHT[16]; FolderDialog.ShowNewFolderButton = true; FolderDialog.SelectedPath = ReportCombo.Text; if (FolderDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) ShellUtilities.AddToHistory(ReportCombo, ReportCombo.MaxDropDownItems, FolderDialog.SelectedPath); UpdateControlStates(); }
		private void OnIdleNoOp(object sender, System.EventArgs e) { }
		/// <summary>
		/// Only the first invalid character found is removed, but every occurrence of it goes. For
		/// example, "a:b:c" becomes "abc", while "a:b?c" becomes "ab?c" on this pass. The preview
		/// is built by NumberedName from the cleaned text, starting at 1 with the step from
		/// IntervalUpDown.
		/// </summary>
		private void UpdateFileNamePreview(object sender, System.EventArgs e) { int index = PathTextBox.Text.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()); if (index != -1) PathTextBox.Text = PathTextBox.Text.Replace(PathTextBox.Text[index].ToString(), string.Empty); PathLabel.Text = NameFormatter.NumberedName(true, PathTextBox.Text, 1, (int)IntervalUpDown.Value, StringTable.sHT[29]); }
		/// <summary>
		/// PathCombo gets the same single-character cleanup. DatedName gets the current time for
		/// both date arguments, and every occurrence of StringTable.sHT[1] is then stripped from
		/// the preview.
		/// </summary>
		private void UpdateDatePreview(object sender, System.EventArgs e) { int index = PathCombo.Text.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()); if (index != -1) PathCombo.Text = PathCombo.Text.Replace(PathCombo.Text[index].ToString(), string.Empty); PathLabel.Text = NameFormatter.DatedName(true, 1, System.DateTime.Now, System.DateTime.Now, PathCombo.Text, StringTable.sHT[29]).Replace(StringTable.sHT[1], string.Empty); }
		/// <summary>
		/// The value of DefaultNamePattern is added after the replace, and that new entry becomes the
		/// selection.
		/// </summary>
		private void ResetPatternList(object sender, System.EventArgs e) { ShellUtilities.ConfirmAndReplaceItems(PathCombo, new string[] { string.Empty }, StringTable.sHT[14], string.Empty); PathCombo.SelectedIndex = PathCombo.Items.Add(DefaultNamePattern); }
		/// <summary>
		/// The filter combo is reset to a single empty entry after confirmation. The return value
		/// is ignored because nothing else here depends on it.
		/// </summary>
		private void ResetFilterList(object sender, System.EventArgs e) { ShellUtilities.ConfirmAndReplaceItems(FilterCombo, new string[] { string.Empty }, StringTable.sHT[19], string.Empty); }
		/// <summary>
		/// The rest runs only when ConfirmAndReplaceItems reports that the list was replaced with
		/// ExtensionFilters. HintToolTip is turned off while the text and buttons change and back
		/// on afterwards, and the drop-down is resized to the new entries.
		/// </summary>
		private void ResetSkippedFileList(object sender, System.EventArgs e) { if (ShellUtilities.ConfirmAndReplaceItems(SkippedFilesCombo, ExtensionFilters, StringTable.sHT[51], StringTable.sHT[17])) { HintToolTip.Active = false; SkippedFilesCombo.Text = string.Empty; AddSkippedFileButton.Enabled = false; RemoveSkippedFileButton.Enabled = false; HintToolTip.Active = true; ShellUtilities.ResizeDropDownWidth(SkippedFilesCombo); UpdateControlStates(); } }
		/// <summary>
		/// Matching ignores case, and the stored entry is what gets removed, so typing "LOG.TXT"
		/// removes "log.txt". Removing from the collection being enumerated invalidates the foreach
		/// enumerator, so the loop must stop with break right after Remove.
		/// </summary>
		private void RemoveSkippedFile(object sender, System.EventArgs e) { foreach (string entry in SkippedFilesCombo.Items) { if (string.Compare(entry, SkippedFilesCombo.Text, System.StringComparison.OrdinalIgnoreCase) == 0) { HintToolTip.Active = false; SkippedFilesCombo.Items.Remove(entry); SkippedFilesCombo.Text = string.Empty; AddSkippedFileButton.Enabled = false; RemoveSkippedFileButton.Enabled = false; HintToolTip.Active = true; ShellUtilities.ResizeDropDownWidth(SkippedFilesCombo); UpdateControlStates(); break; } } }
		/// <summary>
		/// A name that matches an existing entry, ignoring case, returns early and leaves the typed
		/// text in place. A new name is inserted at index 0, so the newest entry sits at the top.
		/// </summary>
		private void AddSkippedFile(object sender, System.EventArgs e) { foreach (object item in SkippedFilesCombo.Items) { if (string.Compare((string)item, SkippedFilesCombo.Text, System.StringComparison.OrdinalIgnoreCase) == 0) return; } HintToolTip.Active = false; SkippedFilesCombo.Items.Insert(0, SkippedFilesCombo.Text); SkippedFilesCombo.Text = string.Empty; AddSkippedFileButton.Enabled = false; RemoveSkippedFileButton.Enabled = false; HintToolTip.Active = true; ShellUtilities.ResizeDropDownWidth(SkippedFilesCombo); UpdateControlStates(); }
		/// <summary>
		/// Exactly one of the two buttons is enabled for non-empty text. The one used by
		/// AddSkippedFile is enabled when the text is new, and the one used by RemoveSkippedFile
		/// when the text matches an entry. Both are disabled for empty text.
		/// </summary>
		private void UpdateSkippedFileButtons(object sender, System.EventArgs e) { HintToolTip.Active = false; if (SkippedFilesCombo.Text != string.Empty) { foreach (object item in SkippedFilesCombo.Items) { if (string.Compare((string)item, SkippedFilesCombo.Text, System.StringComparison.OrdinalIgnoreCase) == 0) { AddSkippedFileButton.Enabled = false; RemoveSkippedFileButton.Enabled = true; HintToolTip.Active = true; return; } } AddSkippedFileButton.Enabled = true; } else AddSkippedFileButton.Enabled = false; RemoveSkippedFileButton.Enabled = false; HintToolTip.Active = true; }
		/// <summary>
		/// This is the same as ResetSkippedFileList, but it works on the folder combo and refills
		/// it from IgnoredNames.
		/// </summary>
		private void ResetSkippedFolderList(object sender, System.EventArgs e) { if (ShellUtilities.ConfirmAndReplaceItems(SkippedFoldersCombo, IgnoredNames, StringTable.sHT[52], StringTable.sHT[18])) { HintToolTip.Active = false; SkippedFoldersCombo.Text = string.Empty; AddSkippedFolderButton.Enabled = false; RemoveSkippedFolderButton.Enabled = false; HintToolTip.Active = true; ShellUtilities.ResizeDropDownWidth(SkippedFoldersCombo); UpdateControlStates(); } }
		/// <summary>
		/// The same rules as RemoveSkippedFile apply, here to SkippedFoldersCombo. The break after Remove
		/// is required for the same reason.
		/// </summary>
		private void RemoveSkippedFolder(object sender, System.EventArgs e) { foreach (string entry in SkippedFoldersCombo.Items) { if (string.Compare(entry, SkippedFoldersCombo.Text, System.StringComparison.OrdinalIgnoreCase) == 0) { HintToolTip.Active = false; SkippedFoldersCombo.Items.Remove(entry); SkippedFoldersCombo.Text = string.Empty; AddSkippedFolderButton.Enabled = false; RemoveSkippedFolderButton.Enabled = false; HintToolTip.Active = true; ShellUtilities.ResizeDropDownWidth(SkippedFoldersCombo); UpdateControlStates(); break; } } }
		/// <summary>
		/// This is the same as AddSkippedFile for folders. A duplicate, ignoring case, is dropped,
		/// and a new name is inserted at the top.
		/// </summary>
		private void AddSkippedFolder(object sender, System.EventArgs e) { foreach (object item in SkippedFoldersCombo.Items) { if (string.Compare((string)item, SkippedFoldersCombo.Text, System.StringComparison.OrdinalIgnoreCase) == 0) return; } HintToolTip.Active = false; SkippedFoldersCombo.Items.Insert(0, SkippedFoldersCombo.Text); SkippedFoldersCombo.Text = string.Empty; AddSkippedFolderButton.Enabled = false; RemoveSkippedFolderButton.Enabled = false; HintToolTip.Active = true; ShellUtilities.ResizeDropDownWidth(SkippedFoldersCombo); UpdateControlStates(); }
		/// <summary>
		/// This mirrors UpdateSkippedFileButtons for SkippedFoldersCombo, and the same exclusive enabling
		/// applies to AddSkippedFolderButton and RemoveSkippedFolderButton.
		/// </summary>
		private void UpdateSkippedFolderButtons(object sender, System.EventArgs e) { HintToolTip.Active = false; if (SkippedFoldersCombo.Text != string.Empty) { foreach (object item in SkippedFoldersCombo.Items) { if (string.Compare((string)item, SkippedFoldersCombo.Text, System.StringComparison.OrdinalIgnoreCase) == 0) { AddSkippedFolderButton.Enabled = false; RemoveSkippedFolderButton.Enabled = true; HintToolTip.Active = true; return; } } AddSkippedFolderButton.Enabled = true; } else AddSkippedFolderButton.Enabled = false; RemoveSkippedFolderButton.Enabled = false; HintToolTip.Active = true; }
		private void OnPlaceholderClick(object sender, System.EventArgs e) { }
		/// <summary>
		/// The assignment inside the condition sets BackupOptionsGroup.Enabled from ArchiveCheck
		/// and also picks which StringTable.ana value becomes SaveName. SaveName then starts the
		/// titles and descriptions in BrowseFolder, OpenFiles and BrowseSourceFolder.
		/// </summary>
		private void UpdateDescriptionPrefix(object sender, System.EventArgs e) { if (BackupOptionsGroup.Enabled = ArchiveCheck.Checked) SaveName = StringTable.ana(1299177793); else SaveName = StringTable.ana(1299172897); }
		private void SyncTertiaryOptionEnabled(object sender, System.EventArgs e) { ThrottleGroup.Enabled = RetryEnabledCheck.Checked; }
		/// <summary>
		/// The result is the application's startup folder followed by StringTable.sHT[0], with no
		/// separator added here.
		/// </summary>
		private static string GetAppDataPath() { return System.Windows.Forms.Application.StartupPath + StringTable.sHT[0]; }
		/// <summary>
		/// TargetPrefix is worked out from ProfileList before the dialog opens. On OK the view
		/// options are reset with an empty list, the tree is rebuilt from PendingNodes, and
		/// NewNodeCounter is set from RetryCount. Only after that are the node index and filter
		/// list rebuilt, so they see the new tree.
		/// </summary>
		private void ShowClassDialog(object sender, System.EventArgs e) { if (NodeControl.IsDirty) { ResetAndRefresh(); NodeControl.IsDirty = false; } OptionsForm dialog = new OptionsForm(); TargetPrefix = CheckedItemsText(false, ProfileList); dialog.ShowTrees(StringTable.sHT[6], true, true, false, PendingNodes, SecondNodeList, ThirdNodeList, RecentKeys, null); if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) { NodeControl.SetViewOptions(new System.Collections.Generic.List<ulong>(), true, false, false, false); NodeControl.PopulateTree(1, PendingNodes, null, null, CLASS_CONTROL.ClassControl.ColorBlack); NodeControl.NewNodeCounter = RetryCount; RebuildNodeIndex(); RefreshFilterList(); } }
		private void OnSpacerClick(object sender, System.EventArgs e) { }
		/// <summary>
		/// FourthFileSet serves as a stored snapshot. This handler applies SecondFileSet, empties
		/// the snapshot, and saves the resulting settings into it, so ConfirmClearList later brings
		/// back that state.
		/// </summary>
		private void ConfirmClearAll(object sender, System.EventArgs e) { MessageDialog dialog = new MessageDialog(StringTable.sHT[39], StringTable.sHT[48], StringTable.sHT[47], this.Font, System.Drawing.SystemIcons.Question, 3, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No); System.Windows.Forms.DialogResult result = dialog.ShowDialog(this); dialog.Dispose(); if (result == System.Windows.Forms.DialogResult.Yes) { ApplySettings(SecondFileSet, false); FourthFileSet.Clear(); SaveSettings(FourthFileSet, false); RefreshAllData(); UpdateControlStates(); SetWindowTitle(string.Empty); } }
		/// <summary>
		/// This applies the snapshot last written into FourthFileSet by ConfirmClearAll or
		/// ConfirmResetTemplate, then refreshes and clears the window title.
		/// </summary>
		private void ConfirmClearList(object sender, System.EventArgs e) { MessageDialog dialog = new MessageDialog(StringTable.sHT[40], StringTable.sHT[23], StringTable.sHT[22], this.Font, System.Drawing.SystemIcons.Question, 3, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No); System.Windows.Forms.DialogResult result = dialog.ShowDialog(this); dialog.Dispose(); if (result == System.Windows.Forms.DialogResult.Yes) { ApplySettings(FourthFileSet, false); RefreshAllData(); UpdateControlStates(); SetWindowTitle(string.Empty); } }
		/// <summary>
		/// The snapshot is replaced with the current settings, and nothing visible is refreshed.
		/// </summary>
		private void ConfirmResetTemplate(object sender, System.EventArgs e) { MessageDialog dialog = new MessageDialog(StringTable.sHT[25], StringTable.sHT[37], StringTable.sHT[36], this.Font, System.Drawing.SystemIcons.Question, 3, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No); System.Windows.Forms.DialogResult result = dialog.ShowDialog(this); dialog.Dispose(); if (result == System.Windows.Forms.DialogResult.Yes) { FourthFileSet.Clear(); SaveSettings(FourthFileSet, false); } }
		/// <summary>
		/// The dialog starts at the folder and file name of DefaultLogPath and accepts only files
		/// that exist.
		/// </summary>
		private void OpenDocument(object sender, System.EventArgs e) { OpenDialog.InitialDirectory = System.IO.Path.GetDirectoryName(DefaultLogPath); OpenDialog.Title = StringTable.sHT[34]; OpenDialog.FileName = System.IO.Path.GetFileName(DefaultLogPath); OpenDialog.Multiselect = false; OpenDialog.FilterIndex = 1; OpenDialog.Filter = StringTable.sHT[33]; OpenDialog.RestoreDirectory = true; OpenDialog.CheckFileExists = true; if (OpenDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) { OpenProjectFile(OpenDialog.FileName); UpdateControlStates(); } OpenDialog.Dispose(); }
		/// <summary>
		/// DefaultLogPath is set to the chosen name before SaveSettings fills a new bag, and the
		/// bag is then written to that file. The title and the recent-file list are updated only
		/// after a save.
		/// </summary>
		private void SaveDocumentAs(object sender, System.EventArgs e) { if (NodeControl.IsDirty) { ResetAndRefresh(); NodeControl.IsDirty = false; } SaveDialog.DefaultExt = StringTable.sHT[30]; SaveDialog.Title = StringTable.sHT[31]; SaveDialog.InitialDirectory = System.IO.Path.GetDirectoryName(DefaultLogPath); SaveDialog.FileName = System.IO.Path.GetFileName(DefaultLogPath); SaveDialog.FilterIndex = 1; SaveDialog.Filter = StringTable.sHT[28]; SaveDialog.RestoreDirectory = true; SaveDialog.CheckFileExists = false; if (SaveDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) { ShellUtilities.NamedItemBag bag = new ShellUtilities.NamedItemBag(); DefaultLogPath = SaveDialog.FileName; SaveSettings(bag, false); bag.Save(SaveDialog.FileName); SetWindowTitle(StringTable.sHT[54] + System.IO.Path.GetFileName(SaveDialog.FileName)); AddRecentFile(SaveDialog.FileName); } SaveDialog.Dispose(); }
		/// <summary>
		/// This mirrors OpenDocument, using DefaultBackupPath and OpenAltProjectFile in place of
		/// the log path.
		/// </summary>
		private void OpenAlternateDocument(object sender, System.EventArgs e) { OpenDialog.InitialDirectory = System.IO.Path.GetDirectoryName(DefaultBackupPath); OpenDialog.Title = StringTable.sHT[41]; OpenDialog.FileName = System.IO.Path.GetFileName(DefaultBackupPath); OpenDialog.Multiselect = false; OpenDialog.FilterIndex = 1; OpenDialog.Filter = StringTable.sHT[43]; OpenDialog.RestoreDirectory = true; OpenDialog.CheckFileExists = true; if (OpenDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) { OpenAltProjectFile(OpenDialog.FileName); UpdateControlStates(); } OpenDialog.Dispose(); }
		/// <summary>
		/// This mirrors SaveDocumentAs for DefaultBackupPath. SaveSettings gets true here, and the
		/// file goes into the recent-project list.
		/// </summary>
		private void SaveAlternateDocumentAs(object sender, System.EventArgs e) { if (NodeControl.IsDirty) { ResetAndRefresh(); NodeControl.IsDirty = false; } SaveDialog.DefaultExt = StringTable.sHT[42]; SaveDialog.Title = StringTable.sHT[44]; SaveDialog.InitialDirectory = System.IO.Path.GetDirectoryName(DefaultBackupPath); SaveDialog.FileName = System.IO.Path.GetFileName(DefaultBackupPath); SaveDialog.FilterIndex = 1; SaveDialog.Filter = StringTable.sHT[43]; SaveDialog.RestoreDirectory = true; SaveDialog.CheckFileExists = false; if (SaveDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) { ShellUtilities.NamedItemBag bag = new ShellUtilities.NamedItemBag(); DefaultBackupPath = SaveDialog.FileName; SaveSettings(bag, true); bag.Save(SaveDialog.FileName); SetWindowTitle(StringTable.sHT[54] + System.IO.Path.GetFileName(SaveDialog.FileName)); AddRecentProject(SaveDialog.FileName); } SaveDialog.Dispose(); }
		/// <summary>
		/// The confirmation is shown only while AutoUpdateCheck is unchecked; a Yes copies the
		/// dialog's IsChecked value back into the checkbox. When the check is already on, result stays
		/// Yes, so CheckForUpdate runs without asking. A false return shows the error dialog.
		/// </summary>
		private void CheckForUpdatesFromMenu(object sender, System.EventArgs e) { System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Yes; if (!AutoUpdateCheck.Checked) { MessageDialog dialog = new MessageDialog(ProgramTitle + StringTable.sHT[20], StringTable.sHT[35], ProgramTitle + StringTable.sHT[53], this.Font, System.Drawing.SystemIcons.Question, 3, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No, string.Empty, string.Empty, false, ProgramTitle + StringTable.sHT[62], StringTable.sHT[61], AutoUpdateCheck.Checked); if ((result = dialog.ShowDialog(this)) == System.Windows.Forms.DialogResult.Yes) AutoUpdateCheck.Checked = dialog.IsChecked; dialog.Dispose(); } if (result == System.Windows.Forms.DialogResult.Yes && !CheckForUpdate(ManualUpdateAddress, true)) { MessageDialog errorDialog = new MessageDialog(StringTable.sHT[64], string.Empty, ProgramName + StringTable.sHT[53], this.Font, System.Drawing.SystemIcons.Error, 3, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.OK); errorDialog.ShowDialog(this); errorDialog.Dispose(); } }
		private void ShowAboutDialog(object sender, System.EventArgs e) { AboutForm dialog = new AboutForm(); dialog.Font = this.Font; dialog.companyLabel.Text = VersionText; dialog.statusLabel.Text = ContactInfo; dialog.buildVersionLabel.Text = LicenseText; dialog.copyrightLabel.Text = FullTitle; dialog.ShowDialog(this); dialog.Dispose(); }
		private void ExitApplication(object sender, System.EventArgs e) { IsSplit = true; Close(); }
		/// <summary>
		/// The clicked menu item's Tag must be a numeric string that indexes DateFormats. For
		/// example, Tag "2" inserts DateFormats[2] at the caret position SelectionStart. The next
		/// three handlers do the same with their own arrays.
		/// </summary>
		private void InsertFirstToken(object sender, System.EventArgs e) { PathCombo.Text = PathCombo.Text.Insert(PathCombo.SelectionStart, DateFormats[int.Parse((string)((System.Windows.Forms.ToolStripMenuItem)sender).Tag)]); }
		private void InsertSecondToken(object sender, System.EventArgs e) { PathCombo.Text = PathCombo.Text.Insert(PathCombo.SelectionStart, ListingKeys[int.Parse((string)((System.Windows.Forms.ToolStripMenuItem)sender).Tag)]); }
		private void InsertThirdToken(object sender, System.EventArgs e) { PathCombo.Text = PathCombo.Text.Insert(PathCombo.SelectionStart, ReportKeys[int.Parse((string)((System.Windows.Forms.ToolStripMenuItem)sender).Tag)]); }
		private void InsertFourthToken(object sender, System.EventArgs e) { PathCombo.Text = PathCombo.Text.Insert(PathCombo.SelectionStart, ResourceKeys[int.Parse((string)((System.Windows.Forms.ToolStripMenuItem)sender).Tag)]); }
		private void CopyDropDownText(object sender, System.EventArgs e) { BackupNameTextBox.Text = ScheduleCombo.Text; UpdateControlStates(); }
		/// <summary>
		/// The point is in the button's own coordinates, so (0, Height) opens the menu just below
		/// the button's left edge.
		/// </summary>
		private void ShowToolsMenu(object sender, System.EventArgs e) { TrayContextMenu.Show(MenuButton, new System.Drawing.Point(0, MenuButton.Height)); }
		/// <summary>
		/// After Yes the node lists are reset and the tree is redrawn from PendingNodes. IsDirty is
		/// set so the next flush rebuilds from the reset tree.
		/// </summary>
		private void ConfirmResetDefaults(object sender, System.EventArgs e) { MessageDialog dialog = new MessageDialog(StringTable.sHT[68], StringTable.sHT[67], StringTable.sHT[66], this.Font, System.Drawing.SystemIcons.Question, 3, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No); System.Windows.Forms.DialogResult result = dialog.ShowDialog(this); dialog.Dispose(); if (result == System.Windows.Forms.DialogResult.Yes) { ResetClassNodeLists(); NodeControl.PopulateTree(1, PendingNodes, null, null, CLASS_CONTROL.ClassControl.ColorBlack); NodeControl.IsDirty = true; } }
		/// <summary>
		/// Loading replaces PendingNodes entirely and marks the tree dirty. CommitAndMaybeClose
		/// then sees the dirty flag and rebuilds before scanning. The binder is set before
		/// Deserialize so that only the types ClassNodeBinder accepts are created. The stream is
		/// closed whether or not the read succeeds; a damaged file, or a SerializationException
		/// from the binder, leaves the tree as it was and shows the error dialog.
		/// </summary>
		private void LoadClassTree(object sender, System.EventArgs e) { MessageDialog dialog = new MessageDialog(StringTable.sHT[71], StringTable.sHT[75], StringTable.sHT[72], this.Font, System.Drawing.SystemIcons.Question, 3, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No); System.Windows.Forms.DialogResult result = dialog.ShowDialog(this); dialog.Dispose(); if (result == System.Windows.Forms.DialogResult.Yes) { OpenDialog.Title = StringTable.sHT[72]; OpenDialog.Multiselect = false; OpenDialog.FilterIndex = 1; OpenDialog.Filter = StringTable.sHT[76]; OpenDialog.FileName = System.IO.Path.GetFileName(LastKeyName); OpenDialog.RestoreDirectory = false; if (OpenDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK && System.IO.File.Exists(OpenDialog.FileName)) { try { using (System.IO.FileStream stream = new System.IO.FileStream(OpenDialog.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read)) { System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(); formatter.Binder = new ClassNodeBinder(); PendingNodes = (System.Collections.Generic.List<CLASS_CONTROL.ClassControl.ClassNode>)formatter.Deserialize(stream); } NodeControl.PopulateTree(1, PendingNodes, null, null, CLASS_CONTROL.ClassControl.ColorBlack); NodeControl.IsDirty = true; } catch (System.Runtime.Serialization.SerializationException ex) { MessageDialog error = new MessageDialog(ex.Message, OpenDialog.FileName, StringTable.sHT[72], this.Font, System.Drawing.SystemIcons.Error, 3, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.OK); error.ShowDialog(this); error.Dispose(); } } } }
		/// <summary>
		/// A dirty tree is flushed before writing, as in the other save handlers. The dialog's
		/// overwrite prompt is off because an existing file gets this handler's own Yes/No dialog,
		/// and any answer other than Yes returns without writing. FileMode.Create truncates an
		/// existing file, and PendingNodes is written in the binary form that LoadClassTree reads
		/// back.
		/// </summary>
		private void SaveClassTree(object sender, System.EventArgs e) { if (NodeControl.IsDirty) { ResetAndRefresh(); NodeControl.IsDirty = false; } SaveDialog.DefaultExt = StringTable.sHT[60]; SaveDialog.Title = StringTable.sHT[65]; SaveDialog.InitialDirectory = System.IO.Path.GetDirectoryName(LastKeyName); SaveDialog.FileName = System.IO.Path.GetFileName(LastKeyName); SaveDialog.FilterIndex = 1; SaveDialog.Filter = StringTable.sHT[76]; SaveDialog.RestoreDirectory = false; SaveDialog.OverwritePrompt = false; if (SaveDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) { System.IO.FileStream stream; if (System.IO.File.Exists(SaveDialog.FileName)) { MessageDialog dialog = new MessageDialog(StringTable.sHT[73], StringTable.sHT[59], StringTable.sHT[58], this.Font, System.Drawing.SystemIcons.Question, 3, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No); System.Windows.Forms.DialogResult result = dialog.ShowDialog(this); dialog.Dispose(); if (result != System.Windows.Forms.DialogResult.Yes) return; } stream = new System.IO.FileStream(SaveDialog.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write); System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(); formatter.Serialize(stream, PendingNodes); stream.Close(); } }
		private void ShowHelpContents(object sender, System.EventArgs e) { ShowHelpTopic(6); }
		/// <summary>
		/// Tabs 0 to 3 open topics 12, 14, 16 and 18. Any other selected index opens no help.
		/// </summary>
		private void ShowHelpForCurrentTab(object sender, System.EventArgs e) { switch (MainTabs.SelectedIndex) { default: return; case 0: { ShowHelpTopic(12); return; } case 1: { ShowHelpTopic(14); return; } case 2: { ShowHelpTopic(16); return; } case 3: { ShowHelpTopic(18); return; } } }
		/// <summary>
		/// Only the first dropped path is used, and folders are ignored. The extension is compared,
		/// ignoring case, with sHT[2] for the alternate project and sHT[3] for the regular one. Any
		/// other file opens nothing but still refreshes the control states.
		/// </summary>
		private void HandleFileDropOpen(object sender, System.Windows.Forms.DragEventArgs e) { if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) { string[] files = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false); if ((System.IO.File.GetAttributes(files[0]) & System.IO.FileAttributes.Directory) == 0) { string extension = System.IO.Path.GetExtension(files[0]); if (string.Compare(extension, StringTable.sHT[2], true) == 0) OpenAltProjectFile(files[0]); else if (string.Compare(extension, StringTable.sHT[3], true) == 0) OpenProjectFile(files[0]); UpdateControlStates(); } } }
		/// <summary>
		/// These are the same checks HandleFileDropOpen makes, so the cursor offers Copy only for a
		/// drop that handler would open.
		/// </summary>
		private void AllowProjectDrop(object sender, System.Windows.Forms.DragEventArgs e) { if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) { string[] files = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false); if ((System.IO.File.GetAttributes(files[0]) & System.IO.FileAttributes.Directory) == 0) { string extension = System.IO.Path.GetExtension(files[0]); if (string.Compare(extension, StringTable.sHT[2], true) == 0 || string.Compare(extension, StringTable.sHT[3], true) == 0) { e.Effect = System.Windows.Forms.DragDropEffects.Copy; return; } } } e.Effect = System.Windows.Forms.DragDropEffects.None; }
		private void HandleFilesDropped(object sender, System.Windows.Forms.DragEventArgs e) { if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) AddFiles((string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false)); UpdateControlStates(); }
		/// <summary>
		/// Any file-drop payload is accepted here, because AddFiles takes files and folders alike.
		/// </summary>
		private void AllowFileDrop(object sender, System.Windows.Forms.DragEventArgs e) { if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) { e.Effect = System.Windows.Forms.DragDropEffects.Copy; return; } e.Effect = System.Windows.Forms.DragDropEffects.None; }
		/// <summary>
		/// Only the first dropped path is used, and it must pass ValidatePattern. It is recorded
		/// with AddDirectoryToHistory, where BrowseSourceFolder uses AddToHistory.
		/// </summary>
		private void HandleDropSingleFile(object sender, System.Windows.Forms.DragEventArgs e) { if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) { string[] files = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false); if (ValidatePattern(files[0])) ShellUtilities.AddDirectoryToHistory(ScheduleCombo, ScheduleCombo.MaxDropDownItems, BackupNameTextBox.Text = files[0]); } UpdateControlStates(); }
		/// <summary>
		/// Copy is offered only when the first dropped path is a folder. The attribute lookup runs
		/// on that path as given.
		/// </summary>
		private void AllowDirectoryDrop(object sender, System.Windows.Forms.DragEventArgs e) { if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop) && (System.IO.File.GetAttributes(((string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false))[0]) & System.IO.FileAttributes.Directory) != 0) { e.Effect = System.Windows.Forms.DragDropEffects.Copy; return; } e.Effect = System.Windows.Forms.DragDropEffects.None; }
		/// <summary>
		/// Each dropped file overwrites SkippedFilesCombo.Text, so the last file wins and folders are
		/// skipped.
		/// </summary>
		private void HandleDropSkippedFiles(object sender, System.Windows.Forms.DragEventArgs e) { if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) { foreach (string path in (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false)) { if ((System.IO.File.GetAttributes(path) & System.IO.FileAttributes.Directory) == 0) SkippedFilesCombo.Text = System.IO.Path.GetFileName(path); } } }
		/// <summary>
		/// Only the first path decides the effect, while HandleDropSkippedFiles checks every
		/// dropped path on its own.
		/// </summary>
		private void AllowFileNameDrop(object sender, System.Windows.Forms.DragEventArgs e) { if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop) && (System.IO.File.GetAttributes(((string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false))[0]) & System.IO.FileAttributes.Directory) == 0) { e.Effect = System.Windows.Forms.DragDropEffects.Copy; return; } e.Effect = System.Windows.Forms.DragDropEffects.None; }
		/// <summary>
		/// Each dropped folder overwrites SkippedFoldersCombo.Text, so the last folder wins and files are
		/// skipped.
		/// </summary>
		private void HandleDropSkippedFolders(object sender, System.Windows.Forms.DragEventArgs e) { if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) { foreach (string path in (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false)) { if ((System.IO.File.GetAttributes(path) & System.IO.FileAttributes.Directory) != 0) SkippedFoldersCombo.Text = ShellUtilities.GetFileNameOrPath(path); } } }
		private void AllowFolderDrop(object sender, System.Windows.Forms.DragEventArgs e) { if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop) && (System.IO.File.GetAttributes(((string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false))[0]) & System.IO.FileAttributes.Directory) != 0) { e.Effect = System.Windows.Forms.DragDropEffects.Copy; return; } e.Effect = System.Windows.Forms.DragDropEffects.None; }
		/// <summary>
		/// The first dropped path goes straight into ReportCombo's history. The folder check
		/// happens in the paired drag-enter handler, not here.
		/// </summary>
		private void HandleDropFolder(object sender, System.Windows.Forms.DragEventArgs e) { if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) { string[] files = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false); ShellUtilities.AddDirectoryToHistory(ReportCombo, ReportCombo.MaxDropDownItems, files[0]); } }
		private void AllowDirectoryOnlyDrop(object sender, System.Windows.Forms.DragEventArgs e) { if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop) && (System.IO.File.GetAttributes(((string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false))[0]) & System.IO.FileAttributes.Directory) != 0) { e.Effect = System.Windows.Forms.DragDropEffects.Copy; return; } e.Effect = System.Windows.Forms.DragDropEffects.None; }
		#endregion

		/// <summary>
		/// LoadClassTree assigns this binder to its BinaryFormatter, so the formatter asks it for
		/// every type named in the stream. It either returns a type that passes IsAllowed or
		/// throws.
		/// </summary>
		private sealed class ClassNodeBinder : System.Runtime.Serialization.SerializationBinder
		{
			/// <summary>
			/// typeName and assemblyName are joined into an assembly-qualified name and resolved
			/// without throwing. An unresolved name or a type that IsAllowed rejects raises
			/// SerializationException carrying the type name, which LoadClassTree catches and
			/// shows.
			/// </summary>
			public override System.Type BindToType(string assemblyName, string typeName)
			{
				System.Type type = System.Type.GetType(typeName + ", " + assemblyName, false);
				if (type == null || !IsAllowed(type)) throw new System.Runtime.Serialization.SerializationException(typeName);
				return type;
			}

			/// <summary>
			/// The check recurses through array element types and generic arguments. Example:
			/// List&lt;ClassNode&gt; is generic, its argument ClassNode comes from this assembly,
			/// and the definition is in System.Collections.Generic, so it passes.
			/// Dictionary&lt;string, Type&gt; fails because Type matches no rule.
			/// </summary>
			private static bool IsAllowed(System.Type type)
			{
				if (type.IsArray) return IsAllowed(type.GetElementType());
				if (type.IsGenericType)
				{
					foreach (System.Type argument in type.GetGenericArguments()) { if (!IsAllowed(argument)) return false; }
					// The arguments are checked first, but the generic definition itself must be
					// in System.Collections.Generic. For example, Nullable<int> fails because its
					// namespace is System, and a generic type from this assembly fails for the
					// same reason.
					return type.GetGenericTypeDefinition().Namespace == "System.Collections.Generic";
				}
				// Non-generic types pass if they come from this assembly, are primitive or an enum
				// from any assembly, or are one of string, decimal, DateTime and Color.
				return type.Assembly == typeof(ClassNodeBinder).Assembly || type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(System.DateTime) || type == typeof(System.Drawing.Color);
			}
		}
	}
}
