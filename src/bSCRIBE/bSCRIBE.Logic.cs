using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CLASS_CONTROL;

namespace bSCRIBE {
	public partial class bSCRIBE {
		// state
		bool IsDirty = false;
		bool IsEmbedded = false;
		bool IsPreviewing = false;
		bool IsCompressed = false;
		bool IsEncrypted = false;
		bool IsReady = false;
		bool IsSearching = false;
		bool IsSorted = false;
		bool IsSplit = false;

		string ErrorMessage = string.Empty;
		string StatusMessage = string.Empty;
		string LastLogPath = string.Empty;
		string LastBackupPath = string.Empty;
		string SelectedSourcePath = string.Empty;
		string SelectedTargetPath = string.Empty;
		// The dialogs take a folder and a file name from these paths, so they start as the
		// program's folder with no file name.
		string DefaultLogPath = Application.StartupPath + Path.DirectorySeparatorChar;
		string DefaultBackupPath = Application.StartupPath + Path.DirectorySeparatorChar;
		string LastKeyName = Application.StartupPath + Path.DirectorySeparatorChar;
		// SkippedFilesCombo and SkippedFoldersCombo entries, each followed by the separator (ApplySettings).
		string LogFilePath = string.Empty;
		string SearchPattern = string.Empty;
		// ProfileList entries left unchecked, each followed by the separator (CheckedItemsText).
		string TargetPrefix = string.Empty;
		string SaveName = string.Empty;

		// about
		string VersionText = FormatVersion(BuildDate) + StringTable.Get(1299172720) + BuildNumber.ToString();
		string ContactInfo = string.Empty;
		string LicenseText = string.Empty;
		string FullTitle = ProgramTitle;

		// window position; -32000 (a minimized window's place) means none saved yet
		int WindowLeft = -32000;
		int WindowTop = -32000;
		int RetryCount = 0;

		// default SkippedFilesCombo entries (file names) and SkippedFoldersCombo entries (folder names)
		string[] ExtensionFilters = new string[0];
		string[] IgnoredNames = new string[0];
		// pattern tokens offered by the Insert*Token menus (Tag "0" to "2")
		string[] DateFormats = NameFormatter.DateTokens;
		string[] ListingKeys = NameFormatter.TimeTokens;
		string[] ReportKeys = NameFormatter.NumberTokens;
		string[] ResourceKeys = NameFormatter.NameTokens;
		// default date pattern, the first PathCombo entry
		string DefaultNamePattern = NameFormatter.DateTokens[0] + NameFormatter.DateTokens[1] + NameFormatter.DateTokens[2];

		List<string> ExcludedNames = new List<string>();
		List<string> IncludedNames = new List<string>();

		ShellUtilities.NamedItemBag FirstFileSet = new ShellUtilities.NamedItemBag();
		ShellUtilities.NamedItemBag SecondFileSet = new ShellUtilities.NamedItemBag();
		ShellUtilities.NamedItemBag ThirdFileSet = new ShellUtilities.NamedItemBag();
		ShellUtilities.NamedItemBag FourthFileSet = new ShellUtilities.NamedItemBag();

		List<ClassControl.ClassNode> PendingNodes = CopyNodes(AllClassNodes);
		List<ClassControl.ClassNode> SecondNodeList = CopyNodes(SecondClassNodes);
		List<ClassControl.ClassNode> ThirdNodeList = CopyNodes(ThirdClassNodes);
		// codes checked in the category tree (OptionsForm)
		List<ulong> RecentKeys = new List<ulong>();
		Dictionary<ulong, List<ClassControl.ClassNode>> NodesByKey = new Dictionary<ulong, List<ClassControl.ClassNode>>();
		/// <summary>
		/// Extension (with its leading separator) to the checked category codes that hold it,
		/// rebuilt by RebuildNodeIndex from PendingNodes and RecentKeys.
		/// </summary>
		Dictionary<string, List<ulong>> ExtensionIndex = new Dictionary<string, List<ulong>>();

		ListViewItemComparer ListSorter = new ListViewItemComparer();
		Form SecondaryQueue = null;

		/// <summary>
		/// Copies each node with its own ClassData, so edits never reach the default arrays.
		/// </summary>
		static List<ClassControl.ClassNode> CopyNodes(ClassControl.ClassNode[] nodes) {
			List<ClassControl.ClassNode> list = new List<ClassControl.ClassNode>();
			foreach(ClassControl.ClassNode node in nodes) { list.Add(new ClassControl.ClassNode(node.classData.type, node)); }
			return list;
		}

		/// <summary>
		/// Adds a file or folder to the list: name, size in bytes (0 for a folder), type, last
		/// write time and full path.
		/// </summary>
		private ListViewItem AddRootItem(string path) {
			bool folder = Directory.Exists(path);
			FileInfo info = new FileInfo(path);
			ListViewItem item = new ListViewItem(ShellUtilities.GetFileNameOrPath(path));
			item.SubItems.Add(!folder && info.Exists ? info.Length.ToString() : "0");
			item.SubItems.Add(folder ? string.Empty : GetFileTypeDescription(Path.GetExtension(path)));
			item.SubItems.Add((folder ? Directory.GetLastWriteTime(path) : info.LastWriteTime).ToString());
			item.SubItems.Add(path);
			return FileListView.Items.Add(item);
		}

		private void UpdateControlStates() {
			// the run needs files and a target folder
			SaveButton.Enabled = BackupSettingsMenu.Enabled = FileListView.Items.Count != 0 && BackupNameTextBox.Text != string.Empty;
			SelectAllMenu.Enabled = FileListView.Items.Count != 0;
			RemoveButton.Enabled = DeleteItemMenu.Enabled = FileListView.SelectedItems.Count != 0;
		}

		/// <summary>
		/// Brings the controls that follow the settings in line after settings were applied.
		/// </summary>
		private void RefreshAllData() {
			SyncPrimaryOptionEnabled(this, EventArgs.Empty);
			SyncSecondaryOptionEnabled(this, EventArgs.Empty);
			SyncTertiaryOptionEnabled(this, EventArgs.Empty);
			UpdateDescriptionPrefix(this, EventArgs.Empty);
			UpdateSubOptionControls(this, EventArgs.Empty);
			UpdateComboControls(this, EventArgs.Empty);
			UpdateSkippedFileButtons(this, EventArgs.Empty);
			UpdateSkippedFolderButtons(this, EventArgs.Empty);
			UpdateSelectionButtons(this, EventArgs.Empty);
			// Both set the preview; the one for the chosen naming goes last.
			UpdatePatternControls(this, EventArgs.Empty);
			UpdateNamingControls(this, EventArgs.Empty);
			if(CopyRadio.Checked) { UpdateDatePreview(this, EventArgs.Empty); }
			NodeControl.PopulateTree(1, PendingNodes, null, null, ClassControl.ColorBlack);
			RebuildNodeIndex();
			RefreshFilterList();
			SetColumnHeaders();
			ApplyFont();
		}

		/// <summary>
		/// Takes the edited tree back into PendingNodes and rebuilds what depends on it.
		/// </summary>
		private void ResetAndRefresh() {
			TargetPrefix = CheckedItemsText(false, ProfileList);
			ResetRootNodes();
			RebuildNodeIndex();
			RefreshFilterList();
		}

		private void ResetClassNodeLists() {
			PendingNodes = CopyNodes(AllClassNodes);
			SecondNodeList = CopyNodes(SecondClassNodes);
			ThirdNodeList = CopyNodes(ThirdClassNodes);
		}

		/// <summary>
		/// Reads the main tree's nodes back into PendingNodes, ending with the empty end node.
		/// </summary>
		private void ResetRootNodes() {
			PendingNodes.Clear();
			NodeControl.CollectNodes(null, 1, 0, PendingNodes, null);
		}

		private void RebuildNodeIndex() {
			NodesByKey.Clear();
			ClassControl.RegisterNodes(NodesByKey, PendingNodes, false);
			ExtensionIndex = ClassControl.BuildExtensionIndex(NodesByKey, RecentKeys);
		}

		/// <summary>
		/// Lists the extensions of the index in ProfileList, checked unless TargetPrefix names them.
		/// </summary>
		private void RefreshFilterList() {
			List<string> skipped = new List<string>(TargetPrefix.Split(new string[] { StringTable.Get(1299181141) }, StringSplitOptions.RemoveEmptyEntries));
			List<string> keys = new List<string>(ExtensionIndex.Keys);
			keys.Sort(StringComparer.OrdinalIgnoreCase);
			ProfileList.BeginUpdate();
			ProfileList.Items.Clear();
			foreach(string key in keys) { ProfileList.Items.Add(key, !skipped.Contains(key)); }
			ProfileList.EndUpdate();
		}

		/// <summary>
		/// Joins the texts of the items whose check state equals state, each followed by the
		/// separator.
		/// </summary>
		private string CheckedItemsText(bool state, CheckedListBox list) {
			string text = string.Empty;
			for(int index = 0 ; index < list.Items.Count ; index++) {
				if(list.GetItemChecked(index) == state) { text += list.Items[index].ToString() + StringTable.Get(1299181141); }
			}
			return text;
		}

		/// <summary>
		/// A folder is accepted only when it exists; otherwise an error is shown.
		/// </summary>
		private bool ValidatePattern(string folder) {
			if(Directory.Exists(folder)) { return true; }
			MessageDialog dialog = new MessageDialog(StringTable.ana(1299148652) + folder + StringTable.ana(1299179668), string.Empty, StringTable.ana(1299180401), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
			dialog.ShowDialog(this);
			dialog.Dispose();
			return false;
		}

		private void ShowHelpTopic(int topic) {
			ShellUtilities.ShowHelpOrError(GetAppDataPath(), topic);
		}

		private void OpenProjectFile(string path) {
			OpenSettingsFile(path, false);
		}

		private void OpenAltProjectFile(string path) {
			OpenSettingsFile(path, true);
		}

		/// <summary>
		/// Loads a saved settings file (complete also brings the target folder and file list) and
		/// records it; a file that cannot be read or applied shows the settings error.
		/// </summary>
		private void OpenSettingsFile(string path, bool complete) {
			ShellUtilities.NamedItemBag bag = new ShellUtilities.NamedItemBag();
			if(bag.Load(path) && ApplySettings(bag, complete)) {
				RefreshAllData();
				SetWindowTitle(StringTable.sHT[54] + Path.GetFileName(path));
				if(complete) { AddRecentProject(path); } else { AddRecentFile(path); }
			} else {
				MessageDialog dialog = new MessageDialog(StringTable.Get(1299175855), string.Empty, StringTable.Get(1299175532), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
				dialog.ShowDialog(this);
				dialog.Dispose();
			}
		}

		// the next open or save dialog starts at the last file used
		private void AddRecentFile(string path) {
			DefaultLogPath = path;
		}

		private void AddRecentProject(string path) {
			DefaultBackupPath = path;
		}
	}
}
