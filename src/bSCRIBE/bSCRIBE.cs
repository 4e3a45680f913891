/*
 * Sets up the main form, restores it from settings files and saves it back. InitializeForm reads
 * command-line switches into shared fields and passes plain arguments to AddFiles. It then
 * captures default settings bags, loads the main and template settings files and builds the tree
 * from PendingNodes. PasteFromClipboard reads the IsPreviewing, IsCompressed and IsEncrypted flags
 * and the path fields that those switches set, so it depends on InitializeForm having run first.
 * SaveStateOnClose writes the window position and settings back unless the form is embedded.
 * SaveSettings turns check boxes, column widths, combo histories, tree nodes and name lists into a
 * NamedItemBag of numbered string keys.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CLASS_CONTROL;

namespace bSCRIBE {
	public partial class bSCRIBE : Form {
		// version numbers
		static int BuildDate = Convert.ToInt32(StringTable.Get(1299172992).Replace(StringTable.Get(1299172720), string.Empty).Substring(0, 6));
		/// <summary>
		/// Takes the four characters from index 9 of the same entry BuildDate reads, without
		/// BuildDate's removal step. If that slice is not numeric, Convert.ToInt32 throws while the
		/// class's static fields are being initialized.
		/// </summary>
		static int BuildNumber = Convert.ToInt32(StringTable.Get(1299172992).Substring(9, 4));

		static int VersionMajor = 20000;
		/// <summary>
		/// SaveSettings writes this as the first value in every bag it fills.
		/// </summary>
		static int VersionMinor = 20000;

		static byte DefaultWidth = 1;
		static byte DefaultHeight = 2;

		/// <summary>
		/// PasteFromClipboard passes this to CheckForUpdate when AutoUpdateCheck is checked.
		/// </summary>
		static string AutoUpdateAddress = StringTable.Get(1299173012);
		static string ManualUpdateAddress = StringTable.Get(1299171648);

		// fonts
		static Font TitleFont = null;
		static Font ButtonFont = null;
		static Font ListFont = null;
		/// <summary>
		/// ApplyFont overwrites StatusFont with the first non-null font of TitleFont, ButtonFont
		/// and ListFont, or with null if all three are null.
		/// </summary>
		static Font StatusFont = null;

		static bool DebugMode = false;

		static string AppDataFolder = string.Empty;

		// today
		static string LogFolder = DateTime.Today.ToLongDateString();

		static string TempFolder = StringTable.Get(1299171644);

		// app location
		static string SettingsFolder = Application.StartupPath;

		/// <summary>
		/// ProgramName has to be declared before the four paths below. Static initializers run in
		/// text order, and a null here would add nothing to each path.
		/// </summary>
		static string ProgramName = StringTable.Get(1299171636);
		static string ProgramTitle = StringTable.Get(1299171586);
		/// <summary>
		/// These four paths are built once, from the start-up value of SettingsFolder. Reassigning
		/// SettingsFolder later (the -C switch) does not rebuild them.
		/// </summary>
		static string MainSettingsPath = SettingsFolder + StringTable.Get(1299171602) + ProgramName + StringTable.Get(1299171818);
		static string TemplateSettingsPath = SettingsFolder + StringTable.Get(1299171602) + ProgramName + StringTable.Get(1299171815);
		/// <summary>
		/// The -H switch replaces this whole path with the text that follows the letter.
		/// </summary>
		static string NamePattern = SettingsFolder + StringTable.Get(1299171602) + ProgramName + StringTable.Get(1299171824);
		static string TagText = SettingsFolder + StringTable.Get(1299171602) + ProgramName + StringTable.Get(1299171789);

		static byte ActiveTabIndex = 0;

		/// <summary>
		/// Every row except the last has 1 as its first argument. Rows with 0 as the fourth
		/// argument have a fifth argument that is a multiple of 100000000, except the first row,
		/// which has 1000000. The rows that follow such a row have that value as their fourth
		/// argument and that value plus a multiple of 1000000 as their fifth. For example,
		/// 100000000 is followed by 103000000 through 114000000. Those following rows all pass true
		/// and a non-empty last string. The table ends with an all-zero, empty row, the same
		/// closing row the three tables below use.
		/// </summary>
		static ClassControl.ClassNode[] AllClassNodes = new ClassControl.ClassNode[] {
			new ClassControl.ClassNode(1, StringTable.Get(1299171782), true, 0, 1000000, false, string.Empty),
			new ClassControl.ClassNode(1, StringTable.Get(1299171753), true, 0, 100000000, false, string.Empty),
			new ClassControl.ClassNode(1, StringTable.Get(1299171762), true, 100000000, 103000000, true, StringTable.Get(1299171451)),
			new ClassControl.ClassNode(1, StringTable.Get(1299171444), true, 100000000, 104000000, true, StringTable.Get(1299171363)),
			new ClassControl.ClassNode(1, StringTable.Get(1299171388), true, 100000000, 105000000, true, StringTable.Get(1299171563)),
			new ClassControl.ClassNode(1, StringTable.Get(1299171556), true, 100000000, 106000000, true, StringTable.Get(1299171537)),
			new ClassControl.ClassNode(1, StringTable.Get(1299171498), true, 100000000, 107000000, true, StringTable.Get(1299171481)),
			new ClassControl.ClassNode(1, StringTable.Get(1299171478), true, 100000000, 108000000, true, StringTable.Get(1299172165)),
			new ClassControl.ClassNode(1, StringTable.Get(1299172138), true, 100000000, 109000000, true, StringTable.Get(1299172103)),
			new ClassControl.ClassNode(1, StringTable.Get(1299172112), true, 100000000, 110000000, true, StringTable.Get(1299172295)),
			new ClassControl.ClassNode(1, StringTable.Get(1299172304), true, 100000000, 111000000, true, StringTable.Get(1299172225)),
			new ClassControl.ClassNode(1, StringTable.Get(1299172250), true, 100000000, 112000000, true, StringTable.Get(1299171933)),
			new ClassControl.ClassNode(1, StringTable.Get(1299171926), true, 100000000, 113000000, true, StringTable.Get(1299171845)),
			new ClassControl.ClassNode(1, StringTable.Get(1299171860), true, 100000000, 114000000, true, StringTable.Get(1299172035)),
			new ClassControl.ClassNode(1, StringTable.Get(1299172060), true, 0, 200000000, false, string.Empty),
			new ClassControl.ClassNode(1, StringTable.Get(1299172025), true, 200000000, 201000000, true, StringTable.Get(1299170670)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170683), true, 200000000, 202000000, true, StringTable.Get(1299170646)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170598), true, 200000000, 203000000, true, StringTable.Get(1299170797)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170790), true, 200000000, 204000000, true, StringTable.Get(1299170775)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170725), true, 200000000, 205000000, true, StringTable.Get(1299170704)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170413), true, 200000000, 206000000, true, StringTable.Get(1299170344)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170341), true, 200000000, 207000000, true, StringTable.Get(1299170326)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170531), true, 0, 300000000, false, string.Empty),
			new ClassControl.ClassNode(1, StringTable.Get(1299170504), true, 300000000, 301000000, true, StringTable.Get(1299170435)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170461), true, 300000000, 302000000, true, StringTable.Get(1299171190)),
			new ClassControl.ClassNode(1, StringTable.Get(1299171166), true, 300000000, 303000000, true, StringTable.Get(1299171083)),
			new ClassControl.ClassNode(1, StringTable.Get(1299171076), true, 300000000, 304000000, true, StringTable.Get(1299171317)),
			new ClassControl.ClassNode(1, StringTable.Get(1299171278), true, 300000000, 305000000, true, StringTable.Get(1299171251)),
			new ClassControl.ClassNode(1, StringTable.Get(1299171200), true, 300000000, 306000000, true, StringTable.Get(1299170939)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170932), true, 300000000, 307000000, true, StringTable.Get(1299170851)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170867), true, 300000000, 308000000, true, StringTable.Get(1299171048)),
			new ClassControl.ClassNode(1, StringTable.Get(1299171045), true, 300000000, 309000000, true, StringTable.Get(1299171000)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170956), true, 300000000, 310000000, true, StringTable.Get(1299169613)),
			new ClassControl.ClassNode(1, StringTable.Get(1299169606), true, 0, 400000000, false, string.Empty),
			new ClassControl.ClassNode(1, StringTable.Get(1299169593), true, 400000000, 401000000, true, StringTable.Get(1299169776)),
			new ClassControl.ClassNode(1, StringTable.Get(1299169735), true, 400000000, 402000000, true, StringTable.Get(1299169690)),
			new ClassControl.ClassNode(1, StringTable.Get(1299169687), true, 400000000, 403000000, true, StringTable.Get(1299169366)),
			new ClassControl.ClassNode(1, StringTable.Get(1299169315), true, 400000000, 404000000, true, StringTable.Get(1299169532)),
			new ClassControl.ClassNode(1, StringTable.Get(1299169481), true, 400000000, 405000000, true, StringTable.Get(1299169432)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170153), true, 400000000, 406000000, true, StringTable.Get(1299170088)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170086), true, 400000000, 499000000, true, StringTable.Get(1299170285)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170298), true, 0, 500000000, false, string.Empty),
			new ClassControl.ClassNode(1, StringTable.Get(1299170265), true, 500000000, 501000000, true, StringTable.Get(1299170190)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170203), true, 500000000, 502000000, true, StringTable.Get(1299169870)),
			new ClassControl.ClassNode(1, StringTable.Get(1299169886), true, 500000000, 503000000, true, StringTable.Get(1299169795)),
			new ClassControl.ClassNode(1, StringTable.Get(1299169820), true, 500000000, 504000000, true, StringTable.Get(1299169989)),
			new ClassControl.ClassNode(1, StringTable.Get(1299170014), true, 500000000, 505000000, true, StringTable.Get(1299169951)),
			new ClassControl.ClassNode(1, StringTable.Get(1299176808), true, 0, 600000000, false, StringTable.Get(1299176769)),
			new ClassControl.ClassNode(1, StringTable.Get(1299176798), true, 0, 700000000, false, StringTable.Get(1299176767)),
			new ClassControl.ClassNode(1, StringTable.Get(1299176704), true, 0, 800000000, false, string.Empty),
			new ClassControl.ClassNode(1, StringTable.Get(1299176929), true, 800000000, 801000000, true, StringTable.Get(1299176878)),
			new ClassControl.ClassNode(1, StringTable.Get(1299176891), true, 800000000, 802000000, true, StringTable.Get(1299176544)),
			new ClassControl.ClassNode(1, StringTable.Get(1299176562), true, 800000000, 803000000, true, StringTable.Get(1299176509)),
			new ClassControl.ClassNode(1, StringTable.Get(1299176502), true, 800000000, 804000000, true, StringTable.Get(1299176689)),
			new ClassControl.ClassNode(1, StringTable.Get(1299176650), true, 800000000, 805000000, true, StringTable.Get(1299176583)),
			new ClassControl.ClassNode(1, StringTable.Get(1299176592), true, 800000000, 806000000, true, StringTable.Get(1299177285)),
			new ClassControl.ClassNode(1, StringTable.Get(1299177310), true, 800000000, 807000000, true, StringTable.Get(1299177219)),
			new ClassControl.ClassNode(1, StringTable.Get(1299177244), true, 800000000, 899000000, true, StringTable.Get(1299177409)),
			new ClassControl.ClassNode(1, StringTable.Get(1299177436), true, 0, 900000000, false, StringTable.Get(1299177407)),
			new ClassControl.ClassNode(1, StringTable.Get(1299177356), true, 0, 1000000000, false, StringTable.Get(1299177057)),
			new ClassControl.ClassNode(1, StringTable.Get(1299177082), true, 0, 1100000000, false, string.Empty),
			new ClassControl.ClassNode(1, StringTable.Get(1299177055), true, 1100000000, 1101000000, true, StringTable.Get(1299176962)),
			new ClassControl.ClassNode(1, StringTable.Get(1299176979), true, 1100000000, 1102000000, true, StringTable.Get(1299177176)),
			new ClassControl.ClassNode(1, StringTable.Get(1299177173), true, 1100000000, 1103000000, true, StringTable.Get(1299177108)),
			new ClassControl.ClassNode(1, StringTable.Get(1299175781), true, 0, 1200000000, false, StringTable.Get(1299175760)),
			new ClassControl.ClassNode(1, StringTable.Get(1299175725), true, 0, 1300000000, false, StringTable.Get(1299175708)),
			new ClassControl.ClassNode(0, string.Empty, false, 0, 0, false, string.Empty)
		};
		/// <summary>
		/// This one-row table uses 2 as its first argument, where AllClassNodes uses 1, and it also
		/// ends with the all-zero row.
		/// </summary>
		static ClassControl.ClassNode[] FirstClassNodes = new ClassControl.ClassNode[] {
			new ClassControl.ClassNode(2, StringTable.Get(1299175913), true, 0, 2000000, false, string.Empty),
			new ClassControl.ClassNode(0, string.Empty, false, 0, 0, false, string.Empty)
		};
		/// <summary>
		/// Same code 2000000 as FirstClassNodes, but the first argument is 3.
		/// </summary>
		static ClassControl.ClassNode[] SecondClassNodes = new ClassControl.ClassNode[] {
			new ClassControl.ClassNode(3, StringTable.Get(1299175928), true, 0, 2000000, false, string.Empty),
			new ClassControl.ClassNode(0, string.Empty, false, 0, 0, false, string.Empty)
		};
		/// <summary>
		/// The first argument is 4 and the code is 3000000.
		/// </summary>
		static ClassControl.ClassNode[] ThirdClassNodes = new ClassControl.ClassNode[] {
			new ClassControl.ClassNode(4, StringTable.Get(1299175883), true, 0, 3000000, false, string.Empty),
			new ClassControl.ClassNode(0, string.Empty, false, 0, 0, false, string.Empty)
		};

		/// <summary>
		/// Switches are read first because they set IsEmbedded and MainSettingsPath, and later
		/// steps read both. Next come sorting and default control states, then the settings files,
		/// then the tree and window position, and finally the control states.
		/// </summary>
		private void InitializeForm(object sender, EventArgs e) {
			// splitter fix
			NodeControl.MainSplit.IsSplitterFixed = true;

			// command-line
			var args = System.Environment.GetCommandLineArgs();
			// Element 0 of GetCommandLineArgs is the program path, so real arguments exist only
			// when there are at least two elements.
			if(args.Length > 1) {
				// File arguments are collected here so that AddFiles runs once, after every switch
				// has been handled.
				List<string> files = new List<string>();
				for(int index = 1 ; index < args.Length ; index++) {
					// A lone dash is read and ignored, like -A. Switch letters match in either
					// case, and any text after the letter is the switch's value.
					if(args[index][0] == '-') {
						// The length test has to come first, because it stops args[index][1] from
						// being read on a one-character argument.
						if(args[index].Length < 2 || args[index][1] == 'A' || args[index][1] == 'a') {

						} else if(args[index][1] == 'E' || args[index][1] == 'e') {
							// When IsPreviewing is set, PasteFromClipboard overwrites this value
							// later.
							BackupIncrementalCheck.Checked = true;

						} else if(args[index][1] == 'F' || args[index][1] == 'f') {
							// Every double quote becomes a backslash. For example, -Fc:\data"
							// gives c:\data\. PasteFromClipboard copies this value into
							// BackupNameTextBox only when neither -S nor -P was given.
							SelectedSourcePath = args[index].Substring(2).Replace('"', '\\');

						} else if(args[index][1] == 'R' || args[index][1] == 'r') {
							// When no -S path is given, PasteFromClipboard opens this with
							// OpenProjectFile. The compressed and encrypted modes replace it
							// first.
							LastLogPath = args[index].Substring(2);

						} else if(args[index][1] == 'P' || args[index][1] == 'p') {
							// When no -S path is given, PasteFromClipboard opens this with
							// OpenAltProjectFile. When it is empty, the -F path fills
							// BackupNameTextBox instead.
							LastBackupPath = args[index].Substring(2);

						} else if(args[index][1] == 'S' || args[index][1] == 's') {
							// When this is non-empty, PasteFromClipboard loads it as a settings
							// bag and applies it, and the -R and -P files are not opened.
							SelectedTargetPath = args[index].Substring(2);

						} else if(args[index][1] == 'C' || args[index][1] == 'c') {
							// -C gives a full path to the settings file, kept whole; its folder
							// is also stored apart.
							MainSettingsPath = args[index].Substring(2);
							// PasteFromClipboard uses the new folder as the prefix of the
							// mode-specific LastLogPath.
							SettingsFolder = Path.GetDirectoryName(args[index].Substring(2));

						} else if(args[index][1] == 'X' || args[index][1] == 'x') {
							// Embedded mode sets ErrorMessage and IsDirty, disables several
							// controls, and stops SaveStateOnClose from writing the two settings
							// files.
							IsEmbedded = true;

						} else if(args[index][1] == 'G' || args[index][1] == 'g') {
							// -G turns on preview handling in PasteFromClipboard, but it selects
							// neither the compressed branch nor the encrypted branch.
							IsPreviewing = true;

						} else if(args[index][1] == 'B' || args[index][1] == 'b') {
							// If both -B and -M are given, both flags are true. A clipboard file
							// drop in PasteFromClipboard then decides which one stays set.
							IsPreviewing = IsCompressed = true;

						} else if(args[index][1] == 'M' || args[index][1] == 'm') {
							IsPreviewing = IsEncrypted = true;

						} else if(args[index][1] == 'h' || args[index][1] == 'H') {
							NamePattern = args[index].Substring(2);
						}
					} else {
						// Any argument that does not start with a dash is treated as a file.
						files.Add(args[index]);
					}
				}
				if(files.Count > 0) { AddFiles(files.ToArray()); }
			}

			ErrorMessage = IsEmbedded ? StringTable.Get(1299175898) : string.Empty;
			// This has to run after AddFiles so that the count includes the command-line files.
			// IsDirty is true if any were added or if the form is embedded.
			IsDirty = FileListView.Items.Count != 0 || IsEmbedded;

			// list sorting
			ListViewItemComparer comparer = new ListViewItemComparer();
			// One sort type per list column, by column index: text, number, text, date, text.
			comparer.SetSortTypes(new ListViewItemComparer.SortType[] { ListViewItemComparer.SortType.Alphabetic, ListViewItemComparer.SortType.Numeric, ListViewItemComparer.SortType.Alphabetic, ListViewItemComparer.SortType.Date, ListViewItemComparer.SortType.Alphabetic });
			// The comparer is kept in ListSorter so that its column and order can be changed
			// later. It is attached to the list at the step further down.
			ListSorter = comparer;
			SkippedFilesCombo.Items.AddRange(ExtensionFilters);
			SkippedFoldersCombo.Items.AddRange(IgnoredNames);
			// Items.Add returns the new item's index, so DefaultNamePattern ends up selected.
			// SaveSettings later writes this item into the PathCombo history.
			PathCombo.SelectedIndex = PathCombo.Items.Add(DefaultNamePattern);
			// This folder is the base of the file written further down when ConfirmOverwriteCheck
			// is checked.
			RetryTextBox.Text = Application.StartupPath;
			LockCombo.SelectedIndex = 0;
			FileListView.ListViewItemSorter = ListSorter;
			// The initial order is the first column, ascending. The list is sorted once here, and
			// the comparer stays attached for later sorts.
			ListSorter.SetSortColumn(0);
			ListSorter.SetSortOrder(SortOrder.Ascending);
			FileListView.Sort();

			// user interface
			ShowHiddenCheck.Checked = PauseCheck.Checked = XmlFormatRadio.Checked = ShowSystemCheck.Checked = true;
			//
			for(int index = 0 ; index < ExtensionList.Items.Count ; index ++ ) { ExtensionList.SetItemChecked(index, true); }
			// These all-checked defaults are set before any settings file is read below.
			for(int index = 0 ; index < ExcludeList.Items.Count ; index ++ ) { ExcludeList.SetItemChecked(index, true); }
			for(int index = 0 ; index < ConfirmList.Items.Count ; index ++ ) { ConfirmList.SetItemChecked(index, true); }

			// settings
			FirstFileSet.Clear();
			// Fills FirstFileSet from the controls before any settings file is read, so it holds
			// the state built up above.
			SaveSettings(FirstFileSet);
			SecondFileSet.Clear();
			// This uses the two-argument overload. PasteFromClipboard applies this bag again after
			// it adds files from the clipboard.
			SaveSettings(SecondFileSet, false);
			// If the file loads but ReadSettings returns false, an error is shown and ThirdFileSet
			// is refilled from the controls. If the file does not load, it is filled the same way.
			// SaveStateOnClose writes it back to MainSettingsPath.
			if(ThirdFileSet.Load(MainSettingsPath)) {
				if(!ReadSettings(ThirdFileSet)) {
					MessageDialog dialog = new MessageDialog(StringTable.Get(1299175855), string.Empty, StringTable.Get(1299175532), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
					dialog.ShowDialog(this);
					// A form shown with ShowDialog is not disposed when it closes, so the dialog
					// is disposed here.
					dialog.Dispose();
					SaveSettings(ThirdFileSet);
				}
			} else {
				SaveSettings(ThirdFileSet);
			}
			// The template is applied when it loads. Otherwise the bag is filled from the
			// controls, and SaveStateOnClose writes it to TemplateSettingsPath.
			if(FourthFileSet.Load(TemplateSettingsPath)) {
				ApplySettings(FourthFileSet, false);
			} else {
				SaveSettings(FourthFileSet, false);
			}

			// tree
			NodeControl.SetViewOptions(new List<ulong>(), true, false, false, false);
			NodeControl.PopulateTree(1, PendingNodes, null, null, ClassControl.ColorBlack);
			NodeControl.NewNodeCounter = RetryCount;
			RefreshAllData();
			if(ConfirmOverwriteCheck.Checked) {
				// Writes an empty string to RetryTextBox.Text plus a string-table suffix, and
				// passes IsDirty as the last argument.
				ShellUtilities.WriteTextWithEncoding(RetryTextBox.Text + StringTable.Get(1299175499), string.Empty, IsDirty);
			}

			// restore window positioning
			if(WindowLeft >= -450) {
				// The saved position is used only if the left edge is from -450 to the screen
				// width minus 10 and the top is from -26 to the screen height minus 10. On a 1920
				// by 1080 screen, a WindowLeft of 1915 fails because it is above 1910, and the
				// form keeps its default place.
				if(WindowLeft <= Screen.GetBounds(this).Width - 10 && WindowTop + 26 >= 0) {
					if(WindowTop <= Screen.GetBounds(this).Height - 10) {
						this.Top = WindowTop;
						this.Left = WindowLeft;
					}
				}
			}

			// prepare ui
			RepairLabel.BackColor = FileListView.BackColor;
			// The button is enabled only when IsReady is false.
			HistoryRunButton.Enabled = !IsReady;

			if(IsEmbedded) {
				// In embedded mode the tree and the advanced and delete groups are locked, and the
				// status labels use the system info colour.
				ConfirmOverwriteCheck.Enabled = NodeControl.Enabled = AdvancedGroup.Enabled = DeleteGroup.Enabled = false;
				StatusLabel.BackColor = CountLabel.BackColor = System.Drawing.SystemColors.Info;
			}
			SetWindowTitle(string.Empty);
			// These run last, once every flag and path above has its final value.
			UpdateControlStates();
		}

		/// <summary>
		/// Clipboard and mode handling happens only when IsPreviewing is true. The update check and
		/// the loading of project files run in every case.
		/// </summary>
		private void PasteFromClipboard(object sender, EventArgs e) {
			if(IsPreviewing) {
				IDataObject clipboardData = Clipboard.GetDataObject();

				// Only a FileDrop payload is used. Any other clipboard content leaves the file
				// list unchanged.
				if(clipboardData != null && clipboardData.GetDataPresent(DataFormats.FileDrop)) {
					AddFiles((string[]) clipboardData.GetData(DataFormats.FileDrop));
					// After files are added, SecondFileSet is applied again and the views are
					// refreshed.
					ApplySettings(SecondFileSet, false);
					RefreshAllData();
					if(IsCompressed && IsEncrypted) {
						// IsCompressed is assigned first, and IsEncrypted gets its opposite. A
						// drag effect of exactly Copy|Link leaves the mode compressed. Any other
						// effect, such as Copy alone, leaves it encrypted.
						IsEncrypted = !(IsCompressed = ShellUtilities.GetDragEffect(clipboardData) == (DragDropEffects.Copy | DragDropEffects.Link));
					}
				}
				// This replaces any -E setting. Embedded mode copies BackupDifferentialCheck, and
				// otherwise the box is cleared.
				BackupIncrementalCheck.Checked = IsEmbedded ? BackupDifferentialCheck.Checked : false;
				// If both flags are still true, which happens when there was no file drop, the
				// compressed branch wins.
				if(IsCompressed) {
					SetWindowTitle(StringTable.Get(1299175514));
					ShowSystemCheck.Checked = LinkRadio.Checked = ShowHiddenCheck.Checked = true;
					// This replaces any -R path with a fixed name in SettingsFolder.
					LastLogPath = SettingsFolder + StringTable.Get(1299175456);
				} else if(IsEncrypted) {
					SetWindowTitle(StringTable.Get(1299175476));
					ShowSystemCheck.Checked = LinkRadio.Checked = ArchiveCheck.Checked = ShowHiddenCheck.Checked = true;
					LastLogPath = SettingsFolder + StringTable.Get(1299175450);
				}
				// A missing session file is created from the current state, so the OpenProjectFile
				// call below has a file to read. This also covers a -R path in -G mode.
				if(LastLogPath != string.Empty && !File.Exists(LastLogPath)) {
					ShellUtilities.NamedItemBag bag = new ShellUtilities.NamedItemBag();
					SaveSettings(bag, false);
					bag.Save(LastLogPath);
				}
			}
			// Handles pending window messages before the update check and file loading start.
			Application.DoEvents();

			if(AutoUpdateCheck.Checked) {
				CheckForUpdate(AutoUpdateAddress, false);
			}

			// A -S path takes precedence. A file that fails to load is skipped without a message,
			// and nothing else is opened.
			if(SelectedTargetPath != string.Empty) {
				ShellUtilities.NamedItemBag settings = new ShellUtilities.NamedItemBag();
				if(settings.Load(SelectedTargetPath)) {
					ApplySettings(settings, true);
					RefreshAllData();
				}
			} else {
				if(LastLogPath != string.Empty) {
					OpenProjectFile(LastLogPath);
				}
				if(LastBackupPath != string.Empty) {
					OpenAltProjectFile(LastBackupPath);
				} else {
					BackupNameTextBox.Text = SelectedSourcePath;
				}
			}
			// Matches ScheduleCombo against whatever text the branch above left in
			// BackupNameTextBox.
			ShellUtilities.SelectMatchingDirectory(ScheduleCombo, BackupNameTextBox.Text);
			UpdateControlStates();
		}

		private void SaveStateOnClose(object sender, FormClosingEventArgs e) {
			// While the form is minimized or maximized, Top and Left are not its normal-state
			// position, so the stored values are kept.
			if(SaveWindowPositionCheck.Checked && WindowState == FormWindowState.Normal) {
				WindowTop = this.Top;
				WindowLeft = this.Left;
			}
			NodesByKey.Clear();
			ResetRootNodes();

			// The session goes to LastLogPath only when IsSplit, IsPreviewing and
			// BackupPriorityCheck all hold. The format is the same as the file PasteFromClipboard
			// creates.
			if(IsSplit && IsPreviewing && BackupPriorityCheck.Checked) {
				ShellUtilities.NamedItemBag bag = new ShellUtilities.NamedItemBag();
				SaveSettings(bag, false);
				bag.Save(LastLogPath);
			}

			// ThirdFileSet is refilled from the controls just before it is written. FourthFileSet
			// is written as it was last loaded or filled.
			if(!IsEmbedded) {
				SaveSettings(ThirdFileSet);
				ThirdFileSet.Save(MainSettingsPath);
				FourthFileSet.Save(TemplateSettingsPath);
			}
		}

		private void FocusSecondaryWindow(object sender, EventArgs e) {
			// Activates the secondary window only if one exists.
			if(SecondaryQueue != null) {
				SecondaryQueue.Activate();
			}
		}

		/// <summary>
		/// Starts another copy of the running executable through the shell, using a string-table
		/// verb and no arguments. This instance keeps running. A Win32Exception is written to the
		/// console and is not rethrown.
		/// </summary>
		private void RestartAsAdministrator() {
			ProcessStartInfo startInfo = new ProcessStartInfo();
			startInfo.UseShellExecute = true;
			startInfo.FileName = Application.ExecutablePath;
			startInfo.Verb = StringTable.Get(1299175662);
			try {
				Process.Start(startInfo);
			}
			catch(System.ComponentModel.Win32Exception ex) {
				Console.WriteLine(StringTable.Get(1299175674) + ex.Message);
				Console.WriteLine(ex.StackTrace);
			}
		}

		/// <summary>
		/// Throws FileNotFoundException when path does not exist. It returns false if Process.Start
		/// raises a Win32Exception, and true otherwise. When wait is true, the calling thread
		/// blocks until the process exits.
		/// </summary>
		public static bool RunExecutable(string path, string arguments, Form owner, bool wait) {
			if(!System.IO.File.Exists(path)) { throw (new FileNotFoundException()); }

			ProcessStartInfo startInfo = new ProcessStartInfo();
			startInfo.UseShellExecute = true;
			startInfo.FileName = path;
			startInfo.Verb = StringTable.Get(1299175662);
			startInfo.Arguments = arguments;
			// With an owner, the shell's error dialog is parented to that form. This works because
			// UseShellExecute is true.
			if(owner != null) { startInfo.ErrorDialog = true; startInfo.ErrorDialogParentHandle = owner.Handle; }

			try {
				using(Process process = Process.Start(startInfo)) {
					if(wait) { process.WaitForExit(); }
				}
			} catch(System.ComponentModel.Win32Exception) {
				return false;
			}
			return true;
		}

		public void SetControlsEnabled(bool enabled) {
			// A single chained assignment gives every listed control the same state. The cursor
			// switches to the wait cursor while the controls are disabled.
			MinimizeBox = MainTabs.Enabled = BackupNameTextBox.Enabled = ScheduleCombo.Enabled = ScheduleButton.Enabled = ToolsDropDown.Enabled = CloseButton.Enabled = OpenButton.Enabled = SaveButton.Enabled = enabled;
			Cursor.Current = enabled ? Cursors.Default : Cursors.WaitCursor;
		}
		public void SetFormEnabled(bool enabled) {
			this.Enabled = enabled;
		}

		public void ApplyFont() {
			// The order of preference is TitleFont, then ButtonFont, then ListFont. For example,
			// if TitleFont is null and ButtonFont is set, ButtonFont is used. If all three are
			// null, no font is changed.
			if(TitleFont != null) { StatusFont = TitleFont; } else if(ButtonFont != null) { StatusFont = ButtonFont; } else if(ListFont != null) { StatusFont = ListFont; } else { StatusFont = null; }
			if(StatusFont != null) {
				// set fonts for user interface
				BackupContextMenu.Font = NodeControl.Font = StatusFont;
				TrayContextMenu.Font = StatusFont;
				ArchiveContextMenu.Font = StatusFont;
				HistoryContextMenu.Font = StatusFont;
				TreeContextMenu.Font = StatusFont;
				FileContextMenu.Font = StatusFont;
				StatusBar.Font = StatusFont;
				this.Font = StatusFont;
			}
		}

		// saves work session 
		public void SaveSettings(ShellUtilities.NamedItemBag settings) {
			// The bag is cleared first so that keys from an earlier, longer save do not remain.
			// Every value is stored as a string, and each boolean becomes one of these two
			// string-table texts.
			string yes = StringTable.Get(1299175567);
			string no = StringTable.Get(1299175607);

			settings.Clear();

			// options
			settings.SetValue(StringTable.Get(1299175641), VersionMinor.ToString());
			settings.SetValue(StringTable.Get(1299175597), IsReady ? yes : no);
			settings.SetValue(StringTable.Get(1299175559), AdvancedCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176289), BackupPriorityCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176257), BackupDifferentialCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176233), SaveWindowPositionCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176240), MinimizeToTrayCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176221), AutoUpdateCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176423), BackupEncryptCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176390), BackupSilentCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176353), ConfirmDeleteCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176375), RetryAllCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176339), RetryLogCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176063), ElevateCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176026), RetryNotifyCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299175993), RetryCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299175938), ConfirmOverwriteCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176168), PermanentCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176180), ForceCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176144), CancelCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176127), IgnoreErrorsCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299176090), RecycleCheck.Checked ? yes : no);
			settings.SetValue(StringTable.Get(1299174759), RetryTextBox.Text);

			// window position
			settings.SetValue(StringTable.Get(1299174730), WindowTop.ToString());
			settings.SetValue(StringTable.Get(1299174744), WindowLeft.ToString());

			// column widths
			settings.SetValue(StringTable.Get(1299174697), DateColumn.Width.ToString());
			settings.SetValue(StringTable.Get(1299174709), NameColumn.Width.ToString());
			settings.SetValue(StringTable.Get(1299174673), PathColumn.Width.ToString());
			settings.SetValue(StringTable.Get(1299174909), SizeColumn.Width.ToString());
			settings.SetValue(StringTable.Get(1299174873), TypeColumn.Width.ToString());

			// list histories
			int index = 0;
			// History keys are the prefix followed by the item's position with no padding, so the
			// third item gets the suffix 2.
			foreach(string item in ScheduleCombo.Items) { settings.SetValue(StringTable.Get(1299174821) + index.ToString(), item); index++; }

			index = 0;
			foreach(string item in FilterCombo.Items) { settings.SetValue(StringTable.Get(1299174794) + index.ToString(), item); index++; }

			index = 0;
			foreach(string item in ReportCombo.Items) { settings.SetValue(StringTable.Get(1299174803) + index.ToString(), item); index++; }

			index = 0;
			foreach(string item in PathCombo.Items) { settings.SetValue(StringTable.Get(1299174524) + index.ToString(), item); index++; }

			// tree
			index = 0;
			// Each pending node writes six keys that share the same padded index.
			foreach(ClassControl.ClassNode node in PendingNodes) {
				// Index 42 becomes 000042. PadLeft never truncates, so indexes of seven or more
				// digits keep every digit.
				settings.SetValue(StringTable.Get(1299174489) + index.ToString().PadLeft(6, '0'), node.path);
				settings.SetValue(StringTable.Get(1299174447) + index.ToString().PadLeft(6, '0'), node.expand ? yes : no);
				settings.SetValue(StringTable.Get(1299174453) + index.ToString().PadLeft(6, '0'), node.parent.ToString());
				// The numeric code is stored as decimal text.
				settings.SetValue(StringTable.Get(1299174427) + index.ToString().PadLeft(6, '0'), node.classData.code.ToString());
				settings.SetValue(StringTable.Get(1299174625) + index.ToString().PadLeft(6, '0'), node.classData.link ? yes : no);
				settings.SetValue(StringTable.Get(1299174647) + index.ToString().PadLeft(6, '0'), node.classData.exts);
				index++;
			}

			// exclusions
			index = 0;
			// Names are numbered in the collection's enumeration order, starting at 0.
			foreach(string name in ExcludedNames) { settings.SetValue(StringTable.Get(1299174621) + index.ToString(), name); index++; }

			// inclusions
			index = 0;
			// Uses the same numbering as the exclusions, with a separate key prefix.
			foreach(string name in IncludedNames) { settings.SetValue(StringTable.Get(1299174572) + index.ToString(), name); index++; }
		}
	}
}
