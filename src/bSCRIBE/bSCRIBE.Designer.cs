namespace bSCRIBE
{
	public partial class bSCRIBE
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl MainTabs;
		private System.Windows.Forms.FlowLayoutPanel TopPanel;
		private System.Windows.Forms.TextBox BackupNameTextBox;
		private System.Windows.Forms.Button ScheduleButton;
		private System.Windows.Forms.ComboBox ScheduleCombo;
		private System.Windows.Forms.FlowLayoutPanel BottomPanel;
		private System.Windows.Forms.Button SaveButton;
		private System.Windows.Forms.Button OpenButton;
		private System.Windows.Forms.Button MenuButton;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.Label StatusLabel;
		private System.Windows.Forms.Label CountLabel;
		private System.Windows.Forms.StatusStrip StatusBar;
		private System.Windows.Forms.ToolStripDropDownButton ToolsDropDown;
		private System.Windows.Forms.TabPage FilesPage;
		private System.Windows.Forms.ListView FileListView;
		private System.Windows.Forms.ColumnHeader NameColumn;
		private System.Windows.Forms.ColumnHeader SizeColumn;
		private System.Windows.Forms.ColumnHeader TypeColumn;
		private System.Windows.Forms.ColumnHeader DateColumn;
		private System.Windows.Forms.ColumnHeader PathColumn;
		private System.Windows.Forms.FlowLayoutPanel FilesBar;
		private System.Windows.Forms.Button RemoveButton;
		private System.Windows.Forms.Label RepairLabel;
		private System.Windows.Forms.TabPage ClassPage;
		private CLASS_CONTROL.ClassControl NodeControl;
		private System.Windows.Forms.TabPage FilterPage;
		private System.Windows.Forms.FlowLayoutPanel FilterFlow;
		private System.Windows.Forms.CheckBox ExtensionEnabledCheck;
		private System.Windows.Forms.CheckedListBox ExtensionList;
		private System.Windows.Forms.CheckedListBox ProfileList;
		private System.Windows.Forms.CheckBox ExcludeEnabledCheck;
		private System.Windows.Forms.CheckedListBox ExcludeList;
		private System.Windows.Forms.CheckedListBox ConfirmList;
		private System.Windows.Forms.CheckBox FilterEnabledCheck;
		private System.Windows.Forms.ComboBox FilterCombo;
		private System.Windows.Forms.FlowLayoutPanel SkippedFilesRow;
		private System.Windows.Forms.ComboBox SkippedFilesCombo;
		private System.Windows.Forms.Button AddSkippedFileButton;
		private System.Windows.Forms.Button RemoveSkippedFileButton;
		private System.Windows.Forms.FlowLayoutPanel SkippedFoldersRow;
		private System.Windows.Forms.ComboBox SkippedFoldersCombo;
		private System.Windows.Forms.Button AddSkippedFolderButton;
		private System.Windows.Forms.Button RemoveSkippedFolderButton;
		private System.Windows.Forms.CheckBox SizeEnabledCheck;
		private System.Windows.Forms.FlowLayoutPanel OffsetRow;
		private System.Windows.Forms.CheckBox ConfirmCheck;
		private System.Windows.Forms.NumericUpDown ReportOffsetUpDown;
		private System.Windows.Forms.FlowLayoutPanel LimitRow;
		private System.Windows.Forms.CheckBox SortDescendingCheck;
		private System.Windows.Forms.NumericUpDown ReportLimitUpDown;
		private System.Windows.Forms.FlowLayoutPanel FromRow;
		private System.Windows.Forms.CheckBox DateEnabledCheck;
		private System.Windows.Forms.DateTimePicker DateFromPicker;
		private System.Windows.Forms.CheckBox BackupVerifyCheck;
		private System.Windows.Forms.DateTimePicker StartDatePicker;
		private System.Windows.Forms.FlowLayoutPanel ToRow;
		private System.Windows.Forms.CheckBox DateRangeCheck;
		private System.Windows.Forms.DateTimePicker DateToPicker;
		private System.Windows.Forms.CheckBox BackupCompressCheck;
		private System.Windows.Forms.DateTimePicker EndDatePicker;
		private System.Windows.Forms.CheckBox ScheduleEnabledCheck;
		private System.Windows.Forms.CheckBox SelectAllCheck;
		private System.Windows.Forms.CheckBox ReadOnlyCheck;
		private System.Windows.Forms.CheckBox StartWithWindowsCheck;
		private System.Windows.Forms.CheckBox ShowSystemCheck;
		private System.Windows.Forms.CheckBox ShowHiddenCheck;
		private System.Windows.Forms.CheckBox BackupNotifyCheck;
		private System.Windows.Forms.FlowLayoutPanel LockRow;
		private System.Windows.Forms.CheckBox LockCheck;
		private System.Windows.Forms.ComboBox LockCombo;
		private System.Windows.Forms.FlowLayoutPanel SelectionFlow;
		private System.Windows.Forms.RadioButton AutoRadio;
		private System.Windows.Forms.RadioButton ManualRadio;
		private System.Windows.Forms.RadioButton SelectedOnlyRadio;
		private System.Windows.Forms.TabPage OptionsPage;
		private System.Windows.Forms.FlowLayoutPanel OptionsFlow;
		private System.Windows.Forms.FlowLayoutPanel FormatFlow;
		private System.Windows.Forms.RadioButton TextFormatRadio;
		private System.Windows.Forms.RadioButton CsvFormatRadio;
		private System.Windows.Forms.RadioButton XmlFormatRadio;
		private System.Windows.Forms.CheckBox ConfirmAllCheck;
		private System.Windows.Forms.GroupBox LogGroup;
		private System.Windows.Forms.FlowLayoutPanel LogGroupFlow;
		private System.Windows.Forms.RadioButton VerifyRadio;
		private System.Windows.Forms.RadioButton ExcludeRadio;
		private System.Windows.Forms.RadioButton LinkRadio;
		private System.Windows.Forms.FlowLayoutPanel FolderFlow;
		private System.Windows.Forms.RadioButton ModeRadio;
		private System.Windows.Forms.RadioButton ReportAllRadio;
		private System.Windows.Forms.FlowLayoutPanel ReportRow;
		private System.Windows.Forms.ComboBox ReportCombo;
		private System.Windows.Forms.Button ReportButton;
		private System.Windows.Forms.CheckBox ReportEnabledCheck;
		private System.Windows.Forms.CheckBox ReportHeaderCheck;
		private System.Windows.Forms.FlowLayoutPanel NamingFlow;
		private System.Windows.Forms.RadioButton MoveRadio;
		private System.Windows.Forms.FlowLayoutPanel NumberRow;
		private System.Windows.Forms.Label ReportLabel;
		private System.Windows.Forms.TextBox PathTextBox;
		private System.Windows.Forms.Label IntervalLabel;
		private System.Windows.Forms.NumericUpDown IntervalUpDown;
		private System.Windows.Forms.RadioButton CopyRadio;
		private System.Windows.Forms.FlowLayoutPanel PatternRow;
		private System.Windows.Forms.ComboBox PathCombo;
		private System.Windows.Forms.Button ColorButton;
		private System.Windows.Forms.Label PathLabel;
		private System.Windows.Forms.CheckBox ShowDetailsCheck;
		private System.Windows.Forms.CheckBox ShowPreviewCheck;
		private System.Windows.Forms.CheckBox NotifyCheck;
		private System.Windows.Forms.CheckBox SortCheck;
		private System.Windows.Forms.CheckBox OptionCheck;
		private System.Windows.Forms.CheckBox HistoryCheck;
		private System.Windows.Forms.CheckBox VerboseCheck;
		private System.Windows.Forms.CheckBox BackupLogCheck;
		private System.Windows.Forms.CheckBox BackupIncrementalCheck;
		private System.Windows.Forms.CheckBox ArchiveCheck;
		private System.Windows.Forms.GroupBox BackupOptionsGroup;
		private System.Windows.Forms.FlowLayoutPanel BackupOptionsGroupFlow;
		private System.Windows.Forms.CheckBox PinCheck;
		private System.Windows.Forms.CheckBox StartupCheck;
		private System.Windows.Forms.CheckBox BackupSplitCheck;
		private System.Windows.Forms.CheckBox RetryEnabledCheck;
		private System.Windows.Forms.GroupBox ThrottleGroup;
		private System.Windows.Forms.FlowLayoutPanel ThrottleGroupFlow;
		private System.Windows.Forms.FlowLayoutPanel ArchiveFlow;
		private System.Windows.Forms.RadioButton ArchiveZipRadio;
		private System.Windows.Forms.RadioButton ArchiveRarRadio;
		private System.Windows.Forms.RadioButton ArchiveTarRadio;
		private System.Windows.Forms.CheckBox PauseCheck;
		private System.Windows.Forms.CheckBox ResumeCheck;
		private System.Windows.Forms.CheckBox ThrottleCheck;
		private System.Windows.Forms.NumericUpDown ThrottleUpDown;
		private System.Windows.Forms.GroupBox AdvancedGroup;
		private System.Windows.Forms.FlowLayoutPanel AdvancedGroupFlow;
		private System.Windows.Forms.CheckBox AdvancedCheck;
		private System.Windows.Forms.CheckBox BackupPriorityCheck;
		private System.Windows.Forms.CheckBox BackupDifferentialCheck;
		private System.Windows.Forms.CheckBox SaveWindowPositionCheck;
		private System.Windows.Forms.CheckBox MinimizeToTrayCheck;
		private System.Windows.Forms.CheckBox AutoUpdateCheck;
		private System.Windows.Forms.CheckBox BackupEncryptCheck;
		private System.Windows.Forms.CheckBox BackupSilentCheck;
		private System.Windows.Forms.Button HistoryRunButton;
		private System.Windows.Forms.CheckBox ConfirmDeleteCheck;
		private System.Windows.Forms.GroupBox RetryGroup;
		private System.Windows.Forms.FlowLayoutPanel RetryGroupFlow;
		private System.Windows.Forms.CheckBox RetryAllCheck;
		private System.Windows.Forms.CheckBox RetryLogCheck;
		private System.Windows.Forms.CheckBox ElevateCheck;
		private System.Windows.Forms.CheckBox RetryNotifyCheck;
		private System.Windows.Forms.CheckBox RetryCheck;
		private System.Windows.Forms.CheckBox ConfirmOverwriteCheck;
		private System.Windows.Forms.GroupBox DeleteGroup;
		private System.Windows.Forms.FlowLayoutPanel DeleteGroupFlow;
		private System.Windows.Forms.CheckBox PermanentCheck;
		private System.Windows.Forms.CheckBox ForceCheck;
		private System.Windows.Forms.CheckBox CancelCheck;
		private System.Windows.Forms.CheckBox IgnoreErrorsCheck;
		private System.Windows.Forms.CheckBox RecycleCheck;
		private System.Windows.Forms.TextBox RetryTextBox;
		private System.Windows.Forms.ContextMenuStrip FileContextMenu;
		private System.Windows.Forms.ToolStripMenuItem AddFilesMenu;
		private System.Windows.Forms.ToolStripMenuItem AddFolderMenu;
		private System.Windows.Forms.ToolStripMenuItem PasteMenu;
		private System.Windows.Forms.ToolStripMenuItem DeleteItemMenu;
		private System.Windows.Forms.ToolStripMenuItem SelectAllMenu;
		private System.Windows.Forms.ContextMenuStrip BackupContextMenu;
		private System.Windows.Forms.ToolStripMenuItem BackupSettingsMenu;
		private System.Windows.Forms.ToolStripSeparator BackupSeparator;
		private System.Windows.Forms.ToolStripMenuItem TreeMenu;
		private System.Windows.Forms.ToolStripMenuItem HistoryMenu;
		private System.Windows.Forms.ToolStripMenuItem TargetFolderMenu;
		private System.Windows.Forms.ToolStripMenuItem SecondaryWindowMenu;
		private System.Windows.Forms.ContextMenuStrip TreeContextMenu;
		private System.Windows.Forms.ToolStripMenuItem ClassDialogMenu;
		private System.Windows.Forms.ToolStripMenuItem ResetDefaultsMenu;
		private System.Windows.Forms.ToolStripMenuItem LoadTreeMenu;
		private System.Windows.Forms.ToolStripMenuItem SaveTreeMenu;
		private System.Windows.Forms.ContextMenuStrip HistoryContextMenu;
		private System.Windows.Forms.ToolStripMenuItem PathListMenu;
		private System.Windows.Forms.ToolStripMenuItem FilterListMenu;
		private System.Windows.Forms.ToolStripMenuItem SkippedFilesListMenu;
		private System.Windows.Forms.ToolStripMenuItem SkippedFoldersListMenu;
		private System.Windows.Forms.ContextMenuStrip TrayContextMenu;
		private System.Windows.Forms.ToolStripMenuItem OpenSettingsMenu;
		private System.Windows.Forms.ToolStripMenuItem SaveSettingsMenu;
		private System.Windows.Forms.ToolStripMenuItem OpenProjectMenu;
		private System.Windows.Forms.ToolStripMenuItem SaveProjectMenu;
		private System.Windows.Forms.ToolStripSeparator TraySeparator1;
		private System.Windows.Forms.ToolStripMenuItem ClearAllMenu;
		private System.Windows.Forms.ToolStripMenuItem ClearListMenu;
		private System.Windows.Forms.ToolStripMenuItem ResetTemplateMenu;
		private System.Windows.Forms.ToolStripSeparator TraySeparator2;
		private System.Windows.Forms.ToolStripMenuItem UpdateMenu;
		private System.Windows.Forms.ToolStripMenuItem HelpMenu;
		private System.Windows.Forms.ToolStripMenuItem HelpIndexMenu;
		private System.Windows.Forms.ToolStripMenuItem AboutMenu;
		private System.Windows.Forms.ToolStripSeparator TraySeparator3;
		private System.Windows.Forms.ToolStripMenuItem ExitMenu;
		private System.Windows.Forms.ContextMenuStrip ArchiveContextMenu;
		private System.Windows.Forms.ToolStripMenuItem FirstTokenMenu;
		private System.Windows.Forms.ToolStripMenuItem FirstToken0Menu;
		private System.Windows.Forms.ToolStripMenuItem FirstToken1Menu;
		private System.Windows.Forms.ToolStripMenuItem FirstToken2Menu;
		private System.Windows.Forms.ToolStripMenuItem SecondTokenMenu;
		private System.Windows.Forms.ToolStripMenuItem SecondToken0Menu;
		private System.Windows.Forms.ToolStripMenuItem SecondToken1Menu;
		private System.Windows.Forms.ToolStripMenuItem SecondToken2Menu;
		private System.Windows.Forms.ToolStripMenuItem ThirdTokenMenu;
		private System.Windows.Forms.ToolStripMenuItem ThirdToken0Menu;
		private System.Windows.Forms.ToolStripMenuItem ThirdToken1Menu;
		private System.Windows.Forms.ToolStripMenuItem ThirdToken2Menu;
		private System.Windows.Forms.ToolStripMenuItem FourthTokenMenu;
		private System.Windows.Forms.ToolStripMenuItem FourthToken0Menu;
		private System.Windows.Forms.ToolStripMenuItem FourthToken1Menu;
		private System.Windows.Forms.ToolStripMenuItem FourthToken2Menu;
		private System.Windows.Forms.ToolTip HintToolTip;
		private System.Windows.Forms.OpenFileDialog OpenDialog;
		private System.Windows.Forms.SaveFileDialog SaveDialog;
		private System.Windows.Forms.FolderBrowserDialog FolderDialog;

		public bSCRIBE()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.MainTabs = new System.Windows.Forms.TabControl();
			this.TopPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.BackupNameTextBox = new System.Windows.Forms.TextBox();
			this.ScheduleButton = new System.Windows.Forms.Button();
			this.ScheduleCombo = new System.Windows.Forms.ComboBox();
			this.BottomPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.SaveButton = new System.Windows.Forms.Button();
			this.OpenButton = new System.Windows.Forms.Button();
			this.MenuButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.StatusLabel = new System.Windows.Forms.Label();
			this.CountLabel = new System.Windows.Forms.Label();
			this.StatusBar = new System.Windows.Forms.StatusStrip();
			this.ToolsDropDown = new System.Windows.Forms.ToolStripDropDownButton();
			this.FilesPage = new System.Windows.Forms.TabPage();
			this.FileListView = new System.Windows.Forms.ListView();
			this.NameColumn = new System.Windows.Forms.ColumnHeader();
			this.SizeColumn = new System.Windows.Forms.ColumnHeader();
			this.TypeColumn = new System.Windows.Forms.ColumnHeader();
			this.DateColumn = new System.Windows.Forms.ColumnHeader();
			this.PathColumn = new System.Windows.Forms.ColumnHeader();
			this.FilesBar = new System.Windows.Forms.FlowLayoutPanel();
			this.RemoveButton = new System.Windows.Forms.Button();
			this.RepairLabel = new System.Windows.Forms.Label();
			this.ClassPage = new System.Windows.Forms.TabPage();
			this.NodeControl = new CLASS_CONTROL.ClassControl();
			this.FilterPage = new System.Windows.Forms.TabPage();
			this.FilterFlow = new System.Windows.Forms.FlowLayoutPanel();
			this.ExtensionEnabledCheck = new System.Windows.Forms.CheckBox();
			this.ExtensionList = new System.Windows.Forms.CheckedListBox();
			this.ProfileList = new System.Windows.Forms.CheckedListBox();
			this.ExcludeEnabledCheck = new System.Windows.Forms.CheckBox();
			this.ExcludeList = new System.Windows.Forms.CheckedListBox();
			this.ConfirmList = new System.Windows.Forms.CheckedListBox();
			this.FilterEnabledCheck = new System.Windows.Forms.CheckBox();
			this.FilterCombo = new System.Windows.Forms.ComboBox();
			this.SkippedFilesRow = new System.Windows.Forms.FlowLayoutPanel();
			this.SkippedFilesCombo = new System.Windows.Forms.ComboBox();
			this.AddSkippedFileButton = new System.Windows.Forms.Button();
			this.RemoveSkippedFileButton = new System.Windows.Forms.Button();
			this.SkippedFoldersRow = new System.Windows.Forms.FlowLayoutPanel();
			this.SkippedFoldersCombo = new System.Windows.Forms.ComboBox();
			this.AddSkippedFolderButton = new System.Windows.Forms.Button();
			this.RemoveSkippedFolderButton = new System.Windows.Forms.Button();
			this.SizeEnabledCheck = new System.Windows.Forms.CheckBox();
			this.OffsetRow = new System.Windows.Forms.FlowLayoutPanel();
			this.ConfirmCheck = new System.Windows.Forms.CheckBox();
			this.ReportOffsetUpDown = new System.Windows.Forms.NumericUpDown();
			this.LimitRow = new System.Windows.Forms.FlowLayoutPanel();
			this.SortDescendingCheck = new System.Windows.Forms.CheckBox();
			this.ReportLimitUpDown = new System.Windows.Forms.NumericUpDown();
			this.FromRow = new System.Windows.Forms.FlowLayoutPanel();
			this.DateEnabledCheck = new System.Windows.Forms.CheckBox();
			this.DateFromPicker = new System.Windows.Forms.DateTimePicker();
			this.BackupVerifyCheck = new System.Windows.Forms.CheckBox();
			this.StartDatePicker = new System.Windows.Forms.DateTimePicker();
			this.ToRow = new System.Windows.Forms.FlowLayoutPanel();
			this.DateRangeCheck = new System.Windows.Forms.CheckBox();
			this.DateToPicker = new System.Windows.Forms.DateTimePicker();
			this.BackupCompressCheck = new System.Windows.Forms.CheckBox();
			this.EndDatePicker = new System.Windows.Forms.DateTimePicker();
			this.ScheduleEnabledCheck = new System.Windows.Forms.CheckBox();
			this.SelectAllCheck = new System.Windows.Forms.CheckBox();
			this.ReadOnlyCheck = new System.Windows.Forms.CheckBox();
			this.StartWithWindowsCheck = new System.Windows.Forms.CheckBox();
			this.ShowSystemCheck = new System.Windows.Forms.CheckBox();
			this.ShowHiddenCheck = new System.Windows.Forms.CheckBox();
			this.BackupNotifyCheck = new System.Windows.Forms.CheckBox();
			this.LockRow = new System.Windows.Forms.FlowLayoutPanel();
			this.LockCheck = new System.Windows.Forms.CheckBox();
			this.LockCombo = new System.Windows.Forms.ComboBox();
			this.SelectionFlow = new System.Windows.Forms.FlowLayoutPanel();
			this.AutoRadio = new System.Windows.Forms.RadioButton();
			this.ManualRadio = new System.Windows.Forms.RadioButton();
			this.SelectedOnlyRadio = new System.Windows.Forms.RadioButton();
			this.OptionsPage = new System.Windows.Forms.TabPage();
			this.OptionsFlow = new System.Windows.Forms.FlowLayoutPanel();
			this.FormatFlow = new System.Windows.Forms.FlowLayoutPanel();
			this.TextFormatRadio = new System.Windows.Forms.RadioButton();
			this.CsvFormatRadio = new System.Windows.Forms.RadioButton();
			this.XmlFormatRadio = new System.Windows.Forms.RadioButton();
			this.ConfirmAllCheck = new System.Windows.Forms.CheckBox();
			this.LogGroup = new System.Windows.Forms.GroupBox();
			this.LogGroupFlow = new System.Windows.Forms.FlowLayoutPanel();
			this.VerifyRadio = new System.Windows.Forms.RadioButton();
			this.ExcludeRadio = new System.Windows.Forms.RadioButton();
			this.LinkRadio = new System.Windows.Forms.RadioButton();
			this.FolderFlow = new System.Windows.Forms.FlowLayoutPanel();
			this.ModeRadio = new System.Windows.Forms.RadioButton();
			this.ReportAllRadio = new System.Windows.Forms.RadioButton();
			this.ReportRow = new System.Windows.Forms.FlowLayoutPanel();
			this.ReportCombo = new System.Windows.Forms.ComboBox();
			this.ReportButton = new System.Windows.Forms.Button();
			this.ReportEnabledCheck = new System.Windows.Forms.CheckBox();
			this.ReportHeaderCheck = new System.Windows.Forms.CheckBox();
			this.NamingFlow = new System.Windows.Forms.FlowLayoutPanel();
			this.MoveRadio = new System.Windows.Forms.RadioButton();
			this.NumberRow = new System.Windows.Forms.FlowLayoutPanel();
			this.ReportLabel = new System.Windows.Forms.Label();
			this.PathTextBox = new System.Windows.Forms.TextBox();
			this.IntervalLabel = new System.Windows.Forms.Label();
			this.IntervalUpDown = new System.Windows.Forms.NumericUpDown();
			this.CopyRadio = new System.Windows.Forms.RadioButton();
			this.PatternRow = new System.Windows.Forms.FlowLayoutPanel();
			this.PathCombo = new System.Windows.Forms.ComboBox();
			this.ColorButton = new System.Windows.Forms.Button();
			this.PathLabel = new System.Windows.Forms.Label();
			this.ShowDetailsCheck = new System.Windows.Forms.CheckBox();
			this.ShowPreviewCheck = new System.Windows.Forms.CheckBox();
			this.NotifyCheck = new System.Windows.Forms.CheckBox();
			this.SortCheck = new System.Windows.Forms.CheckBox();
			this.OptionCheck = new System.Windows.Forms.CheckBox();
			this.HistoryCheck = new System.Windows.Forms.CheckBox();
			this.VerboseCheck = new System.Windows.Forms.CheckBox();
			this.BackupLogCheck = new System.Windows.Forms.CheckBox();
			this.BackupIncrementalCheck = new System.Windows.Forms.CheckBox();
			this.ArchiveCheck = new System.Windows.Forms.CheckBox();
			this.BackupOptionsGroup = new System.Windows.Forms.GroupBox();
			this.BackupOptionsGroupFlow = new System.Windows.Forms.FlowLayoutPanel();
			this.PinCheck = new System.Windows.Forms.CheckBox();
			this.StartupCheck = new System.Windows.Forms.CheckBox();
			this.BackupSplitCheck = new System.Windows.Forms.CheckBox();
			this.RetryEnabledCheck = new System.Windows.Forms.CheckBox();
			this.ThrottleGroup = new System.Windows.Forms.GroupBox();
			this.ThrottleGroupFlow = new System.Windows.Forms.FlowLayoutPanel();
			this.ArchiveFlow = new System.Windows.Forms.FlowLayoutPanel();
			this.ArchiveZipRadio = new System.Windows.Forms.RadioButton();
			this.ArchiveRarRadio = new System.Windows.Forms.RadioButton();
			this.ArchiveTarRadio = new System.Windows.Forms.RadioButton();
			this.PauseCheck = new System.Windows.Forms.CheckBox();
			this.ResumeCheck = new System.Windows.Forms.CheckBox();
			this.ThrottleCheck = new System.Windows.Forms.CheckBox();
			this.ThrottleUpDown = new System.Windows.Forms.NumericUpDown();
			this.AdvancedGroup = new System.Windows.Forms.GroupBox();
			this.AdvancedGroupFlow = new System.Windows.Forms.FlowLayoutPanel();
			this.AdvancedCheck = new System.Windows.Forms.CheckBox();
			this.BackupPriorityCheck = new System.Windows.Forms.CheckBox();
			this.BackupDifferentialCheck = new System.Windows.Forms.CheckBox();
			this.SaveWindowPositionCheck = new System.Windows.Forms.CheckBox();
			this.MinimizeToTrayCheck = new System.Windows.Forms.CheckBox();
			this.AutoUpdateCheck = new System.Windows.Forms.CheckBox();
			this.BackupEncryptCheck = new System.Windows.Forms.CheckBox();
			this.BackupSilentCheck = new System.Windows.Forms.CheckBox();
			this.HistoryRunButton = new System.Windows.Forms.Button();
			this.ConfirmDeleteCheck = new System.Windows.Forms.CheckBox();
			this.RetryGroup = new System.Windows.Forms.GroupBox();
			this.RetryGroupFlow = new System.Windows.Forms.FlowLayoutPanel();
			this.RetryAllCheck = new System.Windows.Forms.CheckBox();
			this.RetryLogCheck = new System.Windows.Forms.CheckBox();
			this.ElevateCheck = new System.Windows.Forms.CheckBox();
			this.RetryNotifyCheck = new System.Windows.Forms.CheckBox();
			this.RetryCheck = new System.Windows.Forms.CheckBox();
			this.ConfirmOverwriteCheck = new System.Windows.Forms.CheckBox();
			this.DeleteGroup = new System.Windows.Forms.GroupBox();
			this.DeleteGroupFlow = new System.Windows.Forms.FlowLayoutPanel();
			this.PermanentCheck = new System.Windows.Forms.CheckBox();
			this.ForceCheck = new System.Windows.Forms.CheckBox();
			this.CancelCheck = new System.Windows.Forms.CheckBox();
			this.IgnoreErrorsCheck = new System.Windows.Forms.CheckBox();
			this.RecycleCheck = new System.Windows.Forms.CheckBox();
			this.RetryTextBox = new System.Windows.Forms.TextBox();
			this.FileContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.AddFilesMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.AddFolderMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.PasteMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.DeleteItemMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.SelectAllMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.BackupContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.BackupSettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.BackupSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.TreeMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.HistoryMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.TargetFolderMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.SecondaryWindowMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.TreeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ClassDialogMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ResetDefaultsMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.LoadTreeMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveTreeMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.HistoryContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.PathListMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.FilterListMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.SkippedFilesListMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.SkippedFoldersListMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.TrayContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.OpenSettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveSettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenProjectMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveProjectMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.TraySeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ClearAllMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ClearListMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ResetTemplateMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.TraySeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.UpdateMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpIndexMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.AboutMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.TraySeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.ExitMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ArchiveContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.FirstTokenMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.FirstToken0Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.FirstToken1Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.FirstToken2Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.SecondTokenMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.SecondToken0Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.SecondToken1Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.SecondToken2Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.ThirdTokenMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ThirdToken0Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.ThirdToken1Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.ThirdToken2Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.FourthTokenMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.FourthToken0Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.FourthToken1Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.FourthToken2Menu = new System.Windows.Forms.ToolStripMenuItem();
			this.HintToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.OpenDialog = new System.Windows.Forms.OpenFileDialog();
			this.SaveDialog = new System.Windows.Forms.SaveFileDialog();
			this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
			((System.ComponentModel.ISupportInitialize)(this.ReportOffsetUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ReportLimitUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.IntervalUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ThrottleUpDown)).BeginInit();
			this.MainTabs.SuspendLayout();
			this.TopPanel.SuspendLayout();
			this.BottomPanel.SuspendLayout();
			this.StatusBar.SuspendLayout();
			this.FilesPage.SuspendLayout();
			this.FilesBar.SuspendLayout();
			this.ClassPage.SuspendLayout();
			this.FilterPage.SuspendLayout();
			this.FilterFlow.SuspendLayout();
			this.SkippedFilesRow.SuspendLayout();
			this.SkippedFoldersRow.SuspendLayout();
			this.OffsetRow.SuspendLayout();
			this.LimitRow.SuspendLayout();
			this.FromRow.SuspendLayout();
			this.ToRow.SuspendLayout();
			this.LockRow.SuspendLayout();
			this.SelectionFlow.SuspendLayout();
			this.OptionsPage.SuspendLayout();
			this.OptionsFlow.SuspendLayout();
			this.FormatFlow.SuspendLayout();
			this.LogGroup.SuspendLayout();
			this.LogGroupFlow.SuspendLayout();
			this.FolderFlow.SuspendLayout();
			this.ReportRow.SuspendLayout();
			this.NamingFlow.SuspendLayout();
			this.NumberRow.SuspendLayout();
			this.PatternRow.SuspendLayout();
			this.BackupOptionsGroup.SuspendLayout();
			this.BackupOptionsGroupFlow.SuspendLayout();
			this.ThrottleGroup.SuspendLayout();
			this.ThrottleGroupFlow.SuspendLayout();
			this.ArchiveFlow.SuspendLayout();
			this.AdvancedGroup.SuspendLayout();
			this.AdvancedGroupFlow.SuspendLayout();
			this.RetryGroup.SuspendLayout();
			this.RetryGroupFlow.SuspendLayout();
			this.DeleteGroup.SuspendLayout();
			this.DeleteGroupFlow.SuspendLayout();
			this.FileContextMenu.SuspendLayout();
			this.BackupContextMenu.SuspendLayout();
			this.TreeContextMenu.SuspendLayout();
			this.HistoryContextMenu.SuspendLayout();
			this.TrayContextMenu.SuspendLayout();
			this.ArchiveContextMenu.SuspendLayout();
			this.SuspendLayout();
			// MainTabs
			this.MainTabs.Controls.Add(this.FilesPage);
			this.MainTabs.Controls.Add(this.ClassPage);
			this.MainTabs.Controls.Add(this.FilterPage);
			this.MainTabs.Controls.Add(this.OptionsPage);
			this.MainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainTabs.SelectedIndex = 0;
			this.MainTabs.Name = "MainTabs";
			// TopPanel
			this.TopPanel.Controls.Add(this.BackupNameTextBox);
			this.TopPanel.Controls.Add(this.ScheduleButton);
			this.TopPanel.Controls.Add(this.ScheduleCombo);
			this.TopPanel.AutoSize = true;
			this.TopPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopPanel.WrapContents = false;
			this.TopPanel.Name = "TopPanel";
			// BackupNameTextBox
			this.BackupNameTextBox.AllowDrop = true;
			this.BackupNameTextBox.Size = new System.Drawing.Size(330, 20);
			this.BackupNameTextBox.Name = "BackupNameTextBox";
			this.BackupNameTextBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.AllowDirectoryDrop);
			this.BackupNameTextBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleDropSingleFile);
			this.BackupNameTextBox.TextChanged += (s, e) => this.UpdateControlStates();
			// ScheduleButton
			this.ScheduleButton.AutoSize = true;
			this.ScheduleButton.Text = "...";
			this.ScheduleButton.UseVisualStyleBackColor = true;
			this.ScheduleButton.Name = "ScheduleButton";
			this.ScheduleButton.Click += new System.EventHandler(this.BrowseSourceFolder);
			// ScheduleCombo
			this.ScheduleCombo.FormattingEnabled = true;
			this.ScheduleCombo.Size = new System.Drawing.Size(330, 21);
			this.ScheduleCombo.AllowDrop = true;
			this.ScheduleCombo.Name = "ScheduleCombo";
			this.ScheduleCombo.SelectedIndexChanged += new System.EventHandler(this.CopyDropDownText);
			this.ScheduleCombo.DragEnter += new System.Windows.Forms.DragEventHandler(this.AllowDirectoryDrop);
			this.ScheduleCombo.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleDropSingleFile);
			// BottomPanel
			this.BottomPanel.Controls.Add(this.SaveButton);
			this.BottomPanel.Controls.Add(this.OpenButton);
			this.BottomPanel.Controls.Add(this.MenuButton);
			this.BottomPanel.Controls.Add(this.CloseButton);
			this.BottomPanel.Controls.Add(this.StatusLabel);
			this.BottomPanel.Controls.Add(this.CountLabel);
			this.BottomPanel.AutoSize = true;
			this.BottomPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BottomPanel.AllowDrop = true;
			this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomPanel.WrapContents = false;
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.AllowProjectDrop);
			this.BottomPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleFileDropOpen);
			// SaveButton
			this.SaveButton.AutoSize = true;
			this.SaveButton.Text = "Run";
			this.SaveButton.UseVisualStyleBackColor = true;
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Click += new System.EventHandler(this.CommitAndMaybeClose);
			// OpenButton
			this.OpenButton.AutoSize = true;
			this.OpenButton.Text = "Add files";
			this.OpenButton.UseVisualStyleBackColor = true;
			this.OpenButton.Name = "OpenButton";
			this.OpenButton.Click += new System.EventHandler(this.OpenFiles);
			// MenuButton
			this.MenuButton.AutoSize = true;
			this.MenuButton.Text = "Menu";
			this.MenuButton.UseVisualStyleBackColor = true;
			this.MenuButton.Name = "MenuButton";
			this.MenuButton.Click += new System.EventHandler(this.ShowToolsMenu);
			// CloseButton
			this.CloseButton.AutoSize = true;
			this.CloseButton.Text = "Exit";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Click += new System.EventHandler(this.ExitApplication);
			// StatusLabel
			this.StatusLabel.AutoSize = true;
			this.StatusLabel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
			this.StatusLabel.Name = "StatusLabel";
			this.StatusLabel.Click += new System.EventHandler(this.OnSpacerClick);
			// CountLabel
			this.CountLabel.AutoSize = true;
			this.CountLabel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
			this.CountLabel.Name = "CountLabel";
			this.CountLabel.Click += new System.EventHandler(this.OnIdleNoOp);
			// StatusBar
			this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ToolsDropDown});
			this.StatusBar.Name = "StatusBar";
			// ToolsDropDown
			this.ToolsDropDown.DropDown = this.BackupContextMenu;
			this.ToolsDropDown.Text = "Tools";
			this.ToolsDropDown.Name = "ToolsDropDown";
			// FilesPage
			this.FilesPage.Controls.Add(this.FileListView);
			this.FilesPage.Controls.Add(this.FilesBar);
			this.FilesPage.Text = "Files";
			this.FilesPage.UseVisualStyleBackColor = true;
			this.FilesPage.Name = "FilesPage";
			// FileListView
			this.FileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.NameColumn,
			this.SizeColumn,
			this.TypeColumn,
			this.DateColumn,
			this.PathColumn});
			this.FileListView.AllowDrop = true;
			this.FileListView.ContextMenuStrip = this.FileContextMenu;
			this.FileListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FileListView.FullRowSelect = true;
			this.FileListView.HideSelection = false;
			this.FileListView.UseCompatibleStateImageBehavior = false;
			this.FileListView.View = System.Windows.Forms.View.Details;
			this.FileListView.Name = "FileListView";
			this.FileListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.SortByColumn);
			this.FileListView.SelectedIndexChanged += new System.EventHandler(this.UpdateSelectionButtons);
			this.FileListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.AllowFileDrop);
			this.FileListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleFilesDropped);
			// NameColumn
			this.NameColumn.Text = "Name";
			this.NameColumn.Width = 200;
			// SizeColumn
			this.SizeColumn.Text = "Size";
			this.SizeColumn.Width = 80;
			// TypeColumn
			this.TypeColumn.Text = "Type";
			this.TypeColumn.Width = 120;
			// DateColumn
			this.DateColumn.Text = "Date";
			this.DateColumn.Width = 120;
			// PathColumn
			this.PathColumn.Text = "Path";
			this.PathColumn.Width = 300;
			// FilesBar
			this.FilesBar.Controls.Add(this.RemoveButton);
			this.FilesBar.Controls.Add(this.RepairLabel);
			this.FilesBar.AutoSize = true;
			this.FilesBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FilesBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.FilesBar.WrapContents = false;
			this.FilesBar.Name = "FilesBar";
			// RemoveButton
			this.RemoveButton.AutoSize = true;
			this.RemoveButton.Text = "Remove";
			this.RemoveButton.UseVisualStyleBackColor = true;
			this.RemoveButton.Enabled = false;
			this.RemoveButton.Name = "RemoveButton";
			this.RemoveButton.Click += new System.EventHandler(this.RemoveSelectedItems);
			// RepairLabel
			this.RepairLabel.AutoSize = true;
			this.RepairLabel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
			this.RepairLabel.Name = "RepairLabel";
			this.RepairLabel.Click += new System.EventHandler(this.OnPlaceholderClick);
			// ClassPage
			this.ClassPage.Controls.Add(this.NodeControl);
			this.ClassPage.Text = "Categories";
			this.ClassPage.UseVisualStyleBackColor = true;
			this.ClassPage.Name = "ClassPage";
			// NodeControl
			this.NodeControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NodeControl.Name = "NodeControl";
			// FilterPage
			this.FilterPage.Controls.Add(this.FilterFlow);
			this.FilterPage.Text = "Filters";
			this.FilterPage.UseVisualStyleBackColor = true;
			this.FilterPage.Name = "FilterPage";
			// FilterFlow
			this.FilterFlow.Controls.Add(this.ExtensionEnabledCheck);
			this.FilterFlow.Controls.Add(this.ExtensionList);
			this.FilterFlow.Controls.Add(this.ProfileList);
			this.FilterFlow.Controls.Add(this.ExcludeEnabledCheck);
			this.FilterFlow.Controls.Add(this.ExcludeList);
			this.FilterFlow.Controls.Add(this.ConfirmList);
			this.FilterFlow.Controls.Add(this.FilterEnabledCheck);
			this.FilterFlow.Controls.Add(this.FilterCombo);
			this.FilterFlow.Controls.Add(this.SkippedFilesRow);
			this.FilterFlow.Controls.Add(this.SkippedFoldersRow);
			this.FilterFlow.Controls.Add(this.SizeEnabledCheck);
			this.FilterFlow.Controls.Add(this.OffsetRow);
			this.FilterFlow.Controls.Add(this.LimitRow);
			this.FilterFlow.Controls.Add(this.FromRow);
			this.FilterFlow.Controls.Add(this.ToRow);
			this.FilterFlow.Controls.Add(this.ScheduleEnabledCheck);
			this.FilterFlow.Controls.Add(this.SelectAllCheck);
			this.FilterFlow.Controls.Add(this.ReadOnlyCheck);
			this.FilterFlow.Controls.Add(this.StartWithWindowsCheck);
			this.FilterFlow.Controls.Add(this.ShowSystemCheck);
			this.FilterFlow.Controls.Add(this.ShowHiddenCheck);
			this.FilterFlow.Controls.Add(this.BackupNotifyCheck);
			this.FilterFlow.Controls.Add(this.LockRow);
			this.FilterFlow.Controls.Add(this.SelectionFlow);
			this.FilterFlow.AutoScroll = true;
			this.FilterFlow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FilterFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.FilterFlow.Name = "FilterFlow";
			// ExtensionEnabledCheck
			this.ExtensionEnabledCheck.AutoSize = true;
			this.ExtensionEnabledCheck.Text = "ExtensionEnabledCheck";
			this.ExtensionEnabledCheck.UseVisualStyleBackColor = true;
			this.ExtensionEnabledCheck.Name = "ExtensionEnabledCheck";
			// ExtensionList
			this.ExtensionList.CheckOnClick = true;
			this.ExtensionList.FormattingEnabled = true;
			this.ExtensionList.Size = new System.Drawing.Size(250, 64);
			this.ExtensionList.Name = "ExtensionList";
			// ProfileList
			this.ProfileList.CheckOnClick = true;
			this.ProfileList.FormattingEnabled = true;
			this.ProfileList.Size = new System.Drawing.Size(250, 64);
			this.ProfileList.Name = "ProfileList";
			// ExcludeEnabledCheck
			this.ExcludeEnabledCheck.AutoSize = true;
			this.ExcludeEnabledCheck.Text = "ExcludeEnabledCheck";
			this.ExcludeEnabledCheck.UseVisualStyleBackColor = true;
			this.ExcludeEnabledCheck.Name = "ExcludeEnabledCheck";
			// ExcludeList
			this.ExcludeList.CheckOnClick = true;
			this.ExcludeList.FormattingEnabled = true;
			this.ExcludeList.Size = new System.Drawing.Size(250, 64);
			this.ExcludeList.Name = "ExcludeList";
			// ConfirmList
			this.ConfirmList.CheckOnClick = true;
			this.ConfirmList.FormattingEnabled = true;
			this.ConfirmList.Size = new System.Drawing.Size(250, 64);
			this.ConfirmList.Name = "ConfirmList";
			// FilterEnabledCheck
			this.FilterEnabledCheck.AutoSize = true;
			this.FilterEnabledCheck.Text = "FilterEnabledCheck";
			this.FilterEnabledCheck.UseVisualStyleBackColor = true;
			this.FilterEnabledCheck.Name = "FilterEnabledCheck";
			// FilterCombo
			this.FilterCombo.FormattingEnabled = true;
			this.FilterCombo.Size = new System.Drawing.Size(250, 21);
			this.FilterCombo.Name = "FilterCombo";
			// SkippedFilesRow
			this.SkippedFilesRow.Controls.Add(this.SkippedFilesCombo);
			this.SkippedFilesRow.Controls.Add(this.AddSkippedFileButton);
			this.SkippedFilesRow.Controls.Add(this.RemoveSkippedFileButton);
			this.SkippedFilesRow.AutoSize = true;
			this.SkippedFilesRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SkippedFilesRow.WrapContents = false;
			this.SkippedFilesRow.Name = "SkippedFilesRow";
			// SkippedFilesCombo
			this.SkippedFilesCombo.FormattingEnabled = true;
			this.SkippedFilesCombo.Size = new System.Drawing.Size(200, 21);
			this.SkippedFilesCombo.AllowDrop = true;
			this.SkippedFilesCombo.Name = "SkippedFilesCombo";
			this.SkippedFilesCombo.TextChanged += new System.EventHandler(this.UpdateSkippedFileButtons);
			this.SkippedFilesCombo.DragEnter += new System.Windows.Forms.DragEventHandler(this.AllowFileNameDrop);
			this.SkippedFilesCombo.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleDropSkippedFiles);
			// AddSkippedFileButton
			this.AddSkippedFileButton.AutoSize = true;
			this.AddSkippedFileButton.Text = "Add";
			this.AddSkippedFileButton.UseVisualStyleBackColor = true;
			this.AddSkippedFileButton.Enabled = false;
			this.AddSkippedFileButton.Name = "AddSkippedFileButton";
			this.AddSkippedFileButton.Click += new System.EventHandler(this.AddSkippedFile);
			// RemoveSkippedFileButton
			this.RemoveSkippedFileButton.AutoSize = true;
			this.RemoveSkippedFileButton.Text = "Remove";
			this.RemoveSkippedFileButton.UseVisualStyleBackColor = true;
			this.RemoveSkippedFileButton.Enabled = false;
			this.RemoveSkippedFileButton.Name = "RemoveSkippedFileButton";
			this.RemoveSkippedFileButton.Click += new System.EventHandler(this.RemoveSkippedFile);
			// SkippedFoldersRow
			this.SkippedFoldersRow.Controls.Add(this.SkippedFoldersCombo);
			this.SkippedFoldersRow.Controls.Add(this.AddSkippedFolderButton);
			this.SkippedFoldersRow.Controls.Add(this.RemoveSkippedFolderButton);
			this.SkippedFoldersRow.AutoSize = true;
			this.SkippedFoldersRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SkippedFoldersRow.WrapContents = false;
			this.SkippedFoldersRow.Name = "SkippedFoldersRow";
			// SkippedFoldersCombo
			this.SkippedFoldersCombo.FormattingEnabled = true;
			this.SkippedFoldersCombo.Size = new System.Drawing.Size(200, 21);
			this.SkippedFoldersCombo.AllowDrop = true;
			this.SkippedFoldersCombo.Name = "SkippedFoldersCombo";
			this.SkippedFoldersCombo.TextChanged += new System.EventHandler(this.UpdateSkippedFolderButtons);
			this.SkippedFoldersCombo.DragEnter += new System.Windows.Forms.DragEventHandler(this.AllowFolderDrop);
			this.SkippedFoldersCombo.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleDropSkippedFolders);
			// AddSkippedFolderButton
			this.AddSkippedFolderButton.AutoSize = true;
			this.AddSkippedFolderButton.Text = "Add";
			this.AddSkippedFolderButton.UseVisualStyleBackColor = true;
			this.AddSkippedFolderButton.Enabled = false;
			this.AddSkippedFolderButton.Name = "AddSkippedFolderButton";
			this.AddSkippedFolderButton.Click += new System.EventHandler(this.AddSkippedFolder);
			// RemoveSkippedFolderButton
			this.RemoveSkippedFolderButton.AutoSize = true;
			this.RemoveSkippedFolderButton.Text = "Remove";
			this.RemoveSkippedFolderButton.UseVisualStyleBackColor = true;
			this.RemoveSkippedFolderButton.Enabled = false;
			this.RemoveSkippedFolderButton.Name = "RemoveSkippedFolderButton";
			this.RemoveSkippedFolderButton.Click += new System.EventHandler(this.RemoveSkippedFolder);
			// SizeEnabledCheck
			this.SizeEnabledCheck.AutoSize = true;
			this.SizeEnabledCheck.Text = "SizeEnabledCheck";
			this.SizeEnabledCheck.UseVisualStyleBackColor = true;
			this.SizeEnabledCheck.Name = "SizeEnabledCheck";
			// OffsetRow
			this.OffsetRow.Controls.Add(this.ConfirmCheck);
			this.OffsetRow.Controls.Add(this.ReportOffsetUpDown);
			this.OffsetRow.AutoSize = true;
			this.OffsetRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.OffsetRow.WrapContents = false;
			this.OffsetRow.Name = "OffsetRow";
			// ConfirmCheck
			this.ConfirmCheck.AutoSize = true;
			this.ConfirmCheck.Text = "ConfirmCheck";
			this.ConfirmCheck.UseVisualStyleBackColor = true;
			this.ConfirmCheck.Name = "ConfirmCheck";
			// ReportOffsetUpDown
			this.ReportOffsetUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			this.ReportOffsetUpDown.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.ReportOffsetUpDown.Size = new System.Drawing.Size(100, 20);
			this.ReportOffsetUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.ReportOffsetUpDown.Name = "ReportOffsetUpDown";
			// LimitRow
			this.LimitRow.Controls.Add(this.SortDescendingCheck);
			this.LimitRow.Controls.Add(this.ReportLimitUpDown);
			this.LimitRow.AutoSize = true;
			this.LimitRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LimitRow.WrapContents = false;
			this.LimitRow.Name = "LimitRow";
			// SortDescendingCheck
			this.SortDescendingCheck.AutoSize = true;
			this.SortDescendingCheck.Text = "SortDescendingCheck";
			this.SortDescendingCheck.UseVisualStyleBackColor = true;
			this.SortDescendingCheck.Name = "SortDescendingCheck";
			// ReportLimitUpDown
			this.ReportLimitUpDown.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			this.ReportLimitUpDown.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.ReportLimitUpDown.Size = new System.Drawing.Size(100, 20);
			this.ReportLimitUpDown.Value = new decimal(new int[] { 999999999, 0, 0, 0 });
			this.ReportLimitUpDown.Name = "ReportLimitUpDown";
			// FromRow
			this.FromRow.Controls.Add(this.DateEnabledCheck);
			this.FromRow.Controls.Add(this.DateFromPicker);
			this.FromRow.Controls.Add(this.BackupVerifyCheck);
			this.FromRow.Controls.Add(this.StartDatePicker);
			this.FromRow.AutoSize = true;
			this.FromRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FromRow.WrapContents = false;
			this.FromRow.Name = "FromRow";
			// DateEnabledCheck
			this.DateEnabledCheck.AutoSize = true;
			this.DateEnabledCheck.Text = "DateEnabledCheck";
			this.DateEnabledCheck.UseVisualStyleBackColor = true;
			this.DateEnabledCheck.Name = "DateEnabledCheck";
			// DateFromPicker
			this.DateFromPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.DateFromPicker.Size = new System.Drawing.Size(100, 20);
			this.DateFromPicker.Name = "DateFromPicker";
			// BackupVerifyCheck
			this.BackupVerifyCheck.AutoSize = true;
			this.BackupVerifyCheck.Text = "BackupVerifyCheck";
			this.BackupVerifyCheck.UseVisualStyleBackColor = true;
			this.BackupVerifyCheck.Name = "BackupVerifyCheck";
			// StartDatePicker
			this.StartDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.StartDatePicker.Size = new System.Drawing.Size(100, 20);
			this.StartDatePicker.ShowUpDown = true;
			this.StartDatePicker.Name = "StartDatePicker";
			// ToRow
			this.ToRow.Controls.Add(this.DateRangeCheck);
			this.ToRow.Controls.Add(this.DateToPicker);
			this.ToRow.Controls.Add(this.BackupCompressCheck);
			this.ToRow.Controls.Add(this.EndDatePicker);
			this.ToRow.AutoSize = true;
			this.ToRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ToRow.WrapContents = false;
			this.ToRow.Name = "ToRow";
			// DateRangeCheck
			this.DateRangeCheck.AutoSize = true;
			this.DateRangeCheck.Text = "DateRangeCheck";
			this.DateRangeCheck.UseVisualStyleBackColor = true;
			this.DateRangeCheck.Name = "DateRangeCheck";
			// DateToPicker
			this.DateToPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.DateToPicker.Size = new System.Drawing.Size(100, 20);
			this.DateToPicker.Name = "DateToPicker";
			// BackupCompressCheck
			this.BackupCompressCheck.AutoSize = true;
			this.BackupCompressCheck.Text = "BackupCompressCheck";
			this.BackupCompressCheck.UseVisualStyleBackColor = true;
			this.BackupCompressCheck.Name = "BackupCompressCheck";
			// EndDatePicker
			this.EndDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.EndDatePicker.Size = new System.Drawing.Size(100, 20);
			this.EndDatePicker.ShowUpDown = true;
			this.EndDatePicker.Name = "EndDatePicker";
			// ScheduleEnabledCheck
			this.ScheduleEnabledCheck.AutoSize = true;
			this.ScheduleEnabledCheck.Text = "ScheduleEnabledCheck";
			this.ScheduleEnabledCheck.UseVisualStyleBackColor = true;
			this.ScheduleEnabledCheck.Name = "ScheduleEnabledCheck";
			// SelectAllCheck
			this.SelectAllCheck.AutoSize = true;
			this.SelectAllCheck.Text = "SelectAllCheck";
			this.SelectAllCheck.UseVisualStyleBackColor = true;
			this.SelectAllCheck.Name = "SelectAllCheck";
			// ReadOnlyCheck
			this.ReadOnlyCheck.AutoSize = true;
			this.ReadOnlyCheck.Text = "ReadOnlyCheck";
			this.ReadOnlyCheck.UseVisualStyleBackColor = true;
			this.ReadOnlyCheck.Name = "ReadOnlyCheck";
			// StartWithWindowsCheck
			this.StartWithWindowsCheck.AutoSize = true;
			this.StartWithWindowsCheck.Text = "StartWithWindowsCheck";
			this.StartWithWindowsCheck.UseVisualStyleBackColor = true;
			this.StartWithWindowsCheck.Name = "StartWithWindowsCheck";
			// ShowSystemCheck
			this.ShowSystemCheck.AutoSize = true;
			this.ShowSystemCheck.Text = "ShowSystemCheck";
			this.ShowSystemCheck.UseVisualStyleBackColor = true;
			this.ShowSystemCheck.Name = "ShowSystemCheck";
			// ShowHiddenCheck
			this.ShowHiddenCheck.AutoSize = true;
			this.ShowHiddenCheck.Text = "ShowHiddenCheck";
			this.ShowHiddenCheck.UseVisualStyleBackColor = true;
			this.ShowHiddenCheck.Name = "ShowHiddenCheck";
			// BackupNotifyCheck
			this.BackupNotifyCheck.AutoSize = true;
			this.BackupNotifyCheck.Text = "BackupNotifyCheck";
			this.BackupNotifyCheck.UseVisualStyleBackColor = true;
			this.BackupNotifyCheck.Name = "BackupNotifyCheck";
			// LockRow
			this.LockRow.Controls.Add(this.LockCheck);
			this.LockRow.Controls.Add(this.LockCombo);
			this.LockRow.AutoSize = true;
			this.LockRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LockRow.WrapContents = false;
			this.LockRow.Name = "LockRow";
			// LockCheck
			this.LockCheck.AutoSize = true;
			this.LockCheck.Text = "LockCheck";
			this.LockCheck.UseVisualStyleBackColor = true;
			this.LockCheck.Name = "LockCheck";
			// LockCombo
			this.LockCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LockCombo.FormattingEnabled = true;
			this.LockCombo.Items.AddRange(new object[] { "0", "1", "2" });
			this.LockCombo.Size = new System.Drawing.Size(120, 21);
			this.LockCombo.Name = "LockCombo";
			// SelectionFlow
			this.SelectionFlow.Controls.Add(this.AutoRadio);
			this.SelectionFlow.Controls.Add(this.ManualRadio);
			this.SelectionFlow.Controls.Add(this.SelectedOnlyRadio);
			this.SelectionFlow.AutoSize = true;
			this.SelectionFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SelectionFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.SelectionFlow.WrapContents = false;
			this.SelectionFlow.Name = "SelectionFlow";
			// AutoRadio
			this.AutoRadio.AutoSize = true;
			this.AutoRadio.Text = "AutoRadio";
			this.AutoRadio.UseVisualStyleBackColor = true;
			this.AutoRadio.Checked = true;
			this.AutoRadio.Name = "AutoRadio";
			// ManualRadio
			this.ManualRadio.AutoSize = true;
			this.ManualRadio.Text = "ManualRadio";
			this.ManualRadio.UseVisualStyleBackColor = true;
			this.ManualRadio.Name = "ManualRadio";
			// SelectedOnlyRadio
			this.SelectedOnlyRadio.AutoSize = true;
			this.SelectedOnlyRadio.Text = "SelectedOnlyRadio";
			this.SelectedOnlyRadio.UseVisualStyleBackColor = true;
			this.SelectedOnlyRadio.Name = "SelectedOnlyRadio";
			// OptionsPage
			this.OptionsPage.Controls.Add(this.OptionsFlow);
			this.OptionsPage.Text = "Options";
			this.OptionsPage.UseVisualStyleBackColor = true;
			this.OptionsPage.Name = "OptionsPage";
			// OptionsFlow
			this.OptionsFlow.Controls.Add(this.FormatFlow);
			this.OptionsFlow.Controls.Add(this.ConfirmAllCheck);
			this.OptionsFlow.Controls.Add(this.LogGroup);
			this.OptionsFlow.Controls.Add(this.FolderFlow);
			this.OptionsFlow.Controls.Add(this.NamingFlow);
			this.OptionsFlow.Controls.Add(this.ShowDetailsCheck);
			this.OptionsFlow.Controls.Add(this.ShowPreviewCheck);
			this.OptionsFlow.Controls.Add(this.NotifyCheck);
			this.OptionsFlow.Controls.Add(this.SortCheck);
			this.OptionsFlow.Controls.Add(this.OptionCheck);
			this.OptionsFlow.Controls.Add(this.HistoryCheck);
			this.OptionsFlow.Controls.Add(this.VerboseCheck);
			this.OptionsFlow.Controls.Add(this.BackupLogCheck);
			this.OptionsFlow.Controls.Add(this.BackupIncrementalCheck);
			this.OptionsFlow.Controls.Add(this.ArchiveCheck);
			this.OptionsFlow.Controls.Add(this.BackupOptionsGroup);
			this.OptionsFlow.Controls.Add(this.RetryEnabledCheck);
			this.OptionsFlow.Controls.Add(this.ThrottleGroup);
			this.OptionsFlow.Controls.Add(this.AdvancedGroup);
			this.OptionsFlow.Controls.Add(this.ConfirmOverwriteCheck);
			this.OptionsFlow.Controls.Add(this.DeleteGroup);
			this.OptionsFlow.AutoScroll = true;
			this.OptionsFlow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OptionsFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.OptionsFlow.Name = "OptionsFlow";
			// FormatFlow
			this.FormatFlow.Controls.Add(this.TextFormatRadio);
			this.FormatFlow.Controls.Add(this.CsvFormatRadio);
			this.FormatFlow.Controls.Add(this.XmlFormatRadio);
			this.FormatFlow.AutoSize = true;
			this.FormatFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FormatFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.FormatFlow.WrapContents = false;
			this.FormatFlow.Name = "FormatFlow";
			// TextFormatRadio
			this.TextFormatRadio.AutoSize = true;
			this.TextFormatRadio.Text = "TextFormatRadio";
			this.TextFormatRadio.UseVisualStyleBackColor = true;
			this.TextFormatRadio.Name = "TextFormatRadio";
			// CsvFormatRadio
			this.CsvFormatRadio.AutoSize = true;
			this.CsvFormatRadio.Text = "CsvFormatRadio";
			this.CsvFormatRadio.UseVisualStyleBackColor = true;
			this.CsvFormatRadio.Name = "CsvFormatRadio";
			// XmlFormatRadio
			this.XmlFormatRadio.AutoSize = true;
			this.XmlFormatRadio.Text = "XmlFormatRadio";
			this.XmlFormatRadio.UseVisualStyleBackColor = true;
			this.XmlFormatRadio.Name = "XmlFormatRadio";
			this.XmlFormatRadio.CheckedChanged += new System.EventHandler(this.UpdateSubOptionControls);
			// ConfirmAllCheck
			this.ConfirmAllCheck.AutoSize = true;
			this.ConfirmAllCheck.Text = "ConfirmAllCheck";
			this.ConfirmAllCheck.UseVisualStyleBackColor = true;
			this.ConfirmAllCheck.Name = "ConfirmAllCheck";
			// LogGroup
			this.LogGroup.Controls.Add(this.LogGroupFlow);
			this.LogGroup.AutoSize = true;
			this.LogGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LogGroup.Text = "LogGroup";
			this.LogGroup.Name = "LogGroup";
			// LogGroupFlow
			this.LogGroupFlow.Controls.Add(this.VerifyRadio);
			this.LogGroupFlow.Controls.Add(this.ExcludeRadio);
			this.LogGroupFlow.Controls.Add(this.LinkRadio);
			this.LogGroupFlow.AutoSize = true;
			this.LogGroupFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LogGroupFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.LogGroupFlow.Location = new System.Drawing.Point(3, 16);
			this.LogGroupFlow.WrapContents = false;
			this.LogGroupFlow.Name = "LogGroupFlow";
			// VerifyRadio
			this.VerifyRadio.AutoSize = true;
			this.VerifyRadio.Text = "VerifyRadio";
			this.VerifyRadio.UseVisualStyleBackColor = true;
			this.VerifyRadio.Checked = true;
			this.VerifyRadio.Name = "VerifyRadio";
			// ExcludeRadio
			this.ExcludeRadio.AutoSize = true;
			this.ExcludeRadio.Text = "ExcludeRadio";
			this.ExcludeRadio.UseVisualStyleBackColor = true;
			this.ExcludeRadio.Name = "ExcludeRadio";
			// LinkRadio
			this.LinkRadio.AutoSize = true;
			this.LinkRadio.Text = "LinkRadio";
			this.LinkRadio.UseVisualStyleBackColor = true;
			this.LinkRadio.Name = "LinkRadio";
			// FolderFlow
			this.FolderFlow.Controls.Add(this.ModeRadio);
			this.FolderFlow.Controls.Add(this.ReportAllRadio);
			this.FolderFlow.Controls.Add(this.ReportRow);
			this.FolderFlow.Controls.Add(this.ReportEnabledCheck);
			this.FolderFlow.Controls.Add(this.ReportHeaderCheck);
			this.FolderFlow.AutoSize = true;
			this.FolderFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FolderFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.FolderFlow.WrapContents = false;
			this.FolderFlow.Name = "FolderFlow";
			// ModeRadio
			this.ModeRadio.AutoSize = true;
			this.ModeRadio.Text = "ModeRadio";
			this.ModeRadio.UseVisualStyleBackColor = true;
			this.ModeRadio.Checked = true;
			this.ModeRadio.Name = "ModeRadio";
			// ReportAllRadio
			this.ReportAllRadio.AutoSize = true;
			this.ReportAllRadio.Text = "ReportAllRadio";
			this.ReportAllRadio.UseVisualStyleBackColor = true;
			this.ReportAllRadio.Name = "ReportAllRadio";
			this.ReportAllRadio.CheckedChanged += new System.EventHandler(this.UpdateComboControls);
			// ReportRow
			this.ReportRow.Controls.Add(this.ReportCombo);
			this.ReportRow.Controls.Add(this.ReportButton);
			this.ReportRow.AutoSize = true;
			this.ReportRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ReportRow.WrapContents = false;
			this.ReportRow.Name = "ReportRow";
			// ReportCombo
			this.ReportCombo.FormattingEnabled = true;
			this.ReportCombo.Size = new System.Drawing.Size(250, 21);
			this.ReportCombo.AllowDrop = true;
			this.ReportCombo.Enabled = false;
			this.ReportCombo.Name = "ReportCombo";
			this.ReportCombo.DragEnter += new System.Windows.Forms.DragEventHandler(this.AllowDirectoryOnlyDrop);
			this.ReportCombo.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleDropFolder);
			// ReportButton
			this.ReportButton.AutoSize = true;
			this.ReportButton.Text = "...";
			this.ReportButton.UseVisualStyleBackColor = true;
			this.ReportButton.Enabled = false;
			this.ReportButton.Name = "ReportButton";
			this.ReportButton.Click += new System.EventHandler(this.BrowseComboFolder);
			// ReportEnabledCheck
			this.ReportEnabledCheck.AutoSize = true;
			this.ReportEnabledCheck.Text = "ReportEnabledCheck";
			this.ReportEnabledCheck.UseVisualStyleBackColor = true;
			this.ReportEnabledCheck.Enabled = false;
			this.ReportEnabledCheck.Name = "ReportEnabledCheck";
			// ReportHeaderCheck
			this.ReportHeaderCheck.AutoSize = true;
			this.ReportHeaderCheck.Text = "ReportHeaderCheck";
			this.ReportHeaderCheck.UseVisualStyleBackColor = true;
			this.ReportHeaderCheck.Enabled = false;
			this.ReportHeaderCheck.Name = "ReportHeaderCheck";
			// NamingFlow
			this.NamingFlow.Controls.Add(this.MoveRadio);
			this.NamingFlow.Controls.Add(this.NumberRow);
			this.NamingFlow.Controls.Add(this.CopyRadio);
			this.NamingFlow.Controls.Add(this.PatternRow);
			this.NamingFlow.Controls.Add(this.PathLabel);
			this.NamingFlow.AutoSize = true;
			this.NamingFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.NamingFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.NamingFlow.WrapContents = false;
			this.NamingFlow.Name = "NamingFlow";
			// MoveRadio
			this.MoveRadio.AutoSize = true;
			this.MoveRadio.Text = "MoveRadio";
			this.MoveRadio.UseVisualStyleBackColor = true;
			this.MoveRadio.Checked = true;
			this.MoveRadio.Name = "MoveRadio";
			this.MoveRadio.CheckedChanged += new System.EventHandler(this.UpdateNamingControls);
			// NumberRow
			this.NumberRow.Controls.Add(this.ReportLabel);
			this.NumberRow.Controls.Add(this.PathTextBox);
			this.NumberRow.Controls.Add(this.IntervalLabel);
			this.NumberRow.Controls.Add(this.IntervalUpDown);
			this.NumberRow.AutoSize = true;
			this.NumberRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.NumberRow.WrapContents = false;
			this.NumberRow.Name = "NumberRow";
			// ReportLabel
			this.ReportLabel.AutoSize = true;
			this.ReportLabel.Text = "PathTextBox";
			this.ReportLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.ReportLabel.Name = "ReportLabel";
			// PathTextBox
			this.PathTextBox.Size = new System.Drawing.Size(200, 20);
			this.PathTextBox.Name = "PathTextBox";
			this.PathTextBox.TextChanged += new System.EventHandler(this.UpdateFileNamePreview);
			// IntervalLabel
			this.IntervalLabel.AutoSize = true;
			this.IntervalLabel.Text = "IntervalUpDown";
			this.IntervalLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
			this.IntervalLabel.Name = "IntervalLabel";
			// IntervalUpDown
			this.IntervalUpDown.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.IntervalUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.IntervalUpDown.Size = new System.Drawing.Size(100, 20);
			this.IntervalUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.IntervalUpDown.Name = "IntervalUpDown";
			this.IntervalUpDown.ValueChanged += new System.EventHandler(this.UpdateFileNamePreview);
			// CopyRadio
			this.CopyRadio.AutoSize = true;
			this.CopyRadio.Text = "CopyRadio";
			this.CopyRadio.UseVisualStyleBackColor = true;
			this.CopyRadio.Name = "CopyRadio";
			this.CopyRadio.CheckedChanged += new System.EventHandler(this.UpdatePatternControls);
			// PatternRow
			this.PatternRow.Controls.Add(this.PathCombo);
			this.PatternRow.Controls.Add(this.ColorButton);
			this.PatternRow.AutoSize = true;
			this.PatternRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PatternRow.WrapContents = false;
			this.PatternRow.Name = "PatternRow";
			// PathCombo
			this.PathCombo.FormattingEnabled = true;
			this.PathCombo.Size = new System.Drawing.Size(250, 21);
			this.PathCombo.Enabled = false;
			this.PathCombo.Name = "PathCombo";
			this.PathCombo.TextChanged += new System.EventHandler(this.UpdateDatePreview);
			// ColorButton
			this.ColorButton.AutoSize = true;
			this.ColorButton.Text = "...";
			this.ColorButton.UseVisualStyleBackColor = true;
			this.ColorButton.Enabled = false;
			this.ColorButton.Name = "ColorButton";
			this.ColorButton.Click += (s, e) => this.ArchiveContextMenu.Show(this.ColorButton, new System.Drawing.Point(0, this.ColorButton.Height));
			// PathLabel
			this.PathLabel.AutoSize = true;
			this.PathLabel.Name = "PathLabel";
			// ShowDetailsCheck
			this.ShowDetailsCheck.AutoSize = true;
			this.ShowDetailsCheck.Text = "ShowDetailsCheck";
			this.ShowDetailsCheck.UseVisualStyleBackColor = true;
			this.ShowDetailsCheck.Name = "ShowDetailsCheck";
			// ShowPreviewCheck
			this.ShowPreviewCheck.AutoSize = true;
			this.ShowPreviewCheck.Text = "ShowPreviewCheck";
			this.ShowPreviewCheck.UseVisualStyleBackColor = true;
			this.ShowPreviewCheck.Name = "ShowPreviewCheck";
			// NotifyCheck
			this.NotifyCheck.AutoSize = true;
			this.NotifyCheck.Text = "NotifyCheck";
			this.NotifyCheck.UseVisualStyleBackColor = true;
			this.NotifyCheck.Name = "NotifyCheck";
			// SortCheck
			this.SortCheck.AutoSize = true;
			this.SortCheck.Text = "SortCheck";
			this.SortCheck.UseVisualStyleBackColor = true;
			this.SortCheck.Name = "SortCheck";
			// OptionCheck
			this.OptionCheck.AutoSize = true;
			this.OptionCheck.Text = "OptionCheck";
			this.OptionCheck.UseVisualStyleBackColor = true;
			this.OptionCheck.Name = "OptionCheck";
			// HistoryCheck
			this.HistoryCheck.AutoSize = true;
			this.HistoryCheck.Text = "HistoryCheck";
			this.HistoryCheck.UseVisualStyleBackColor = true;
			this.HistoryCheck.Name = "HistoryCheck";
			// VerboseCheck
			this.VerboseCheck.AutoSize = true;
			this.VerboseCheck.Text = "VerboseCheck";
			this.VerboseCheck.UseVisualStyleBackColor = true;
			this.VerboseCheck.Name = "VerboseCheck";
			// BackupLogCheck
			this.BackupLogCheck.AutoSize = true;
			this.BackupLogCheck.Text = "BackupLogCheck";
			this.BackupLogCheck.UseVisualStyleBackColor = true;
			this.BackupLogCheck.Name = "BackupLogCheck";
			// BackupIncrementalCheck
			this.BackupIncrementalCheck.AutoSize = true;
			this.BackupIncrementalCheck.Text = "BackupIncrementalCheck";
			this.BackupIncrementalCheck.UseVisualStyleBackColor = true;
			this.BackupIncrementalCheck.Name = "BackupIncrementalCheck";
			// ArchiveCheck
			this.ArchiveCheck.AutoSize = true;
			this.ArchiveCheck.Text = "ArchiveCheck";
			this.ArchiveCheck.UseVisualStyleBackColor = true;
			this.ArchiveCheck.Name = "ArchiveCheck";
			this.ArchiveCheck.CheckedChanged += new System.EventHandler(this.UpdateDescriptionPrefix);
			// BackupOptionsGroup
			this.BackupOptionsGroup.Controls.Add(this.BackupOptionsGroupFlow);
			this.BackupOptionsGroup.AutoSize = true;
			this.BackupOptionsGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackupOptionsGroup.Text = "BackupOptionsGroup";
			this.BackupOptionsGroup.Enabled = false;
			this.BackupOptionsGroup.Name = "BackupOptionsGroup";
			// BackupOptionsGroupFlow
			this.BackupOptionsGroupFlow.Controls.Add(this.PinCheck);
			this.BackupOptionsGroupFlow.Controls.Add(this.StartupCheck);
			this.BackupOptionsGroupFlow.Controls.Add(this.BackupSplitCheck);
			this.BackupOptionsGroupFlow.AutoSize = true;
			this.BackupOptionsGroupFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackupOptionsGroupFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.BackupOptionsGroupFlow.Location = new System.Drawing.Point(3, 16);
			this.BackupOptionsGroupFlow.WrapContents = false;
			this.BackupOptionsGroupFlow.Name = "BackupOptionsGroupFlow";
			// PinCheck
			this.PinCheck.AutoSize = true;
			this.PinCheck.Text = "PinCheck";
			this.PinCheck.UseVisualStyleBackColor = true;
			this.PinCheck.Name = "PinCheck";
			// StartupCheck
			this.StartupCheck.AutoSize = true;
			this.StartupCheck.Text = "StartupCheck";
			this.StartupCheck.UseVisualStyleBackColor = true;
			this.StartupCheck.Name = "StartupCheck";
			// BackupSplitCheck
			this.BackupSplitCheck.AutoSize = true;
			this.BackupSplitCheck.Text = "BackupSplitCheck";
			this.BackupSplitCheck.UseVisualStyleBackColor = true;
			this.BackupSplitCheck.Name = "BackupSplitCheck";
			// RetryEnabledCheck
			this.RetryEnabledCheck.AutoSize = true;
			this.RetryEnabledCheck.Text = "RetryEnabledCheck";
			this.RetryEnabledCheck.UseVisualStyleBackColor = true;
			this.RetryEnabledCheck.Name = "RetryEnabledCheck";
			this.RetryEnabledCheck.CheckedChanged += new System.EventHandler(this.SyncTertiaryOptionEnabled);
			// ThrottleGroup
			this.ThrottleGroup.Controls.Add(this.ThrottleGroupFlow);
			this.ThrottleGroup.AutoSize = true;
			this.ThrottleGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ThrottleGroup.Text = "ThrottleGroup";
			this.ThrottleGroup.Enabled = false;
			this.ThrottleGroup.Name = "ThrottleGroup";
			// ThrottleGroupFlow
			this.ThrottleGroupFlow.Controls.Add(this.ArchiveFlow);
			this.ThrottleGroupFlow.Controls.Add(this.PauseCheck);
			this.ThrottleGroupFlow.Controls.Add(this.ResumeCheck);
			this.ThrottleGroupFlow.Controls.Add(this.ThrottleCheck);
			this.ThrottleGroupFlow.Controls.Add(this.ThrottleUpDown);
			this.ThrottleGroupFlow.AutoSize = true;
			this.ThrottleGroupFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ThrottleGroupFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.ThrottleGroupFlow.Location = new System.Drawing.Point(3, 16);
			this.ThrottleGroupFlow.WrapContents = false;
			this.ThrottleGroupFlow.Name = "ThrottleGroupFlow";
			// ArchiveFlow
			this.ArchiveFlow.Controls.Add(this.ArchiveZipRadio);
			this.ArchiveFlow.Controls.Add(this.ArchiveRarRadio);
			this.ArchiveFlow.Controls.Add(this.ArchiveTarRadio);
			this.ArchiveFlow.AutoSize = true;
			this.ArchiveFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ArchiveFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.ArchiveFlow.WrapContents = false;
			this.ArchiveFlow.Name = "ArchiveFlow";
			// ArchiveZipRadio
			this.ArchiveZipRadio.AutoSize = true;
			this.ArchiveZipRadio.Text = "ArchiveZipRadio";
			this.ArchiveZipRadio.UseVisualStyleBackColor = true;
			this.ArchiveZipRadio.Checked = true;
			this.ArchiveZipRadio.Name = "ArchiveZipRadio";
			// ArchiveRarRadio
			this.ArchiveRarRadio.AutoSize = true;
			this.ArchiveRarRadio.Text = "ArchiveRarRadio";
			this.ArchiveRarRadio.UseVisualStyleBackColor = true;
			this.ArchiveRarRadio.Name = "ArchiveRarRadio";
			// ArchiveTarRadio
			this.ArchiveTarRadio.AutoSize = true;
			this.ArchiveTarRadio.Text = "ArchiveTarRadio";
			this.ArchiveTarRadio.UseVisualStyleBackColor = true;
			this.ArchiveTarRadio.Name = "ArchiveTarRadio";
			// PauseCheck
			this.PauseCheck.AutoSize = true;
			this.PauseCheck.Text = "PauseCheck";
			this.PauseCheck.UseVisualStyleBackColor = true;
			this.PauseCheck.Name = "PauseCheck";
			// ResumeCheck
			this.ResumeCheck.AutoSize = true;
			this.ResumeCheck.Text = "ResumeCheck";
			this.ResumeCheck.UseVisualStyleBackColor = true;
			this.ResumeCheck.Name = "ResumeCheck";
			// ThrottleCheck
			this.ThrottleCheck.AutoSize = true;
			this.ThrottleCheck.Text = "ThrottleCheck";
			this.ThrottleCheck.UseVisualStyleBackColor = true;
			this.ThrottleCheck.Name = "ThrottleCheck";
			// ThrottleUpDown
			this.ThrottleUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.ThrottleUpDown.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.ThrottleUpDown.Size = new System.Drawing.Size(100, 20);
			this.ThrottleUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
			this.ThrottleUpDown.Name = "ThrottleUpDown";
			// AdvancedGroup
			this.AdvancedGroup.Controls.Add(this.AdvancedGroupFlow);
			this.AdvancedGroup.AutoSize = true;
			this.AdvancedGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AdvancedGroup.Text = "AdvancedGroup";
			this.AdvancedGroup.Name = "AdvancedGroup";
			// AdvancedGroupFlow
			this.AdvancedGroupFlow.Controls.Add(this.AdvancedCheck);
			this.AdvancedGroupFlow.Controls.Add(this.BackupPriorityCheck);
			this.AdvancedGroupFlow.Controls.Add(this.BackupDifferentialCheck);
			this.AdvancedGroupFlow.Controls.Add(this.SaveWindowPositionCheck);
			this.AdvancedGroupFlow.Controls.Add(this.MinimizeToTrayCheck);
			this.AdvancedGroupFlow.Controls.Add(this.AutoUpdateCheck);
			this.AdvancedGroupFlow.Controls.Add(this.BackupEncryptCheck);
			this.AdvancedGroupFlow.Controls.Add(this.BackupSilentCheck);
			this.AdvancedGroupFlow.Controls.Add(this.HistoryRunButton);
			this.AdvancedGroupFlow.Controls.Add(this.ConfirmDeleteCheck);
			this.AdvancedGroupFlow.Controls.Add(this.RetryGroup);
			this.AdvancedGroupFlow.AutoSize = true;
			this.AdvancedGroupFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AdvancedGroupFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.AdvancedGroupFlow.Location = new System.Drawing.Point(3, 16);
			this.AdvancedGroupFlow.WrapContents = false;
			this.AdvancedGroupFlow.Name = "AdvancedGroupFlow";
			// AdvancedCheck
			this.AdvancedCheck.AutoSize = true;
			this.AdvancedCheck.Text = "AdvancedCheck";
			this.AdvancedCheck.UseVisualStyleBackColor = true;
			this.AdvancedCheck.Name = "AdvancedCheck";
			// BackupPriorityCheck
			this.BackupPriorityCheck.AutoSize = true;
			this.BackupPriorityCheck.Text = "BackupPriorityCheck";
			this.BackupPriorityCheck.UseVisualStyleBackColor = true;
			this.BackupPriorityCheck.Name = "BackupPriorityCheck";
			// BackupDifferentialCheck
			this.BackupDifferentialCheck.AutoSize = true;
			this.BackupDifferentialCheck.Text = "BackupDifferentialCheck";
			this.BackupDifferentialCheck.UseVisualStyleBackColor = true;
			this.BackupDifferentialCheck.Name = "BackupDifferentialCheck";
			// SaveWindowPositionCheck
			this.SaveWindowPositionCheck.AutoSize = true;
			this.SaveWindowPositionCheck.Text = "SelectedOnlyCheck";
			this.SaveWindowPositionCheck.UseVisualStyleBackColor = true;
			this.SaveWindowPositionCheck.Name = "SaveWindowPositionCheck";
			// MinimizeToTrayCheck
			this.MinimizeToTrayCheck.AutoSize = true;
			this.MinimizeToTrayCheck.Text = "MinimizeToTrayCheck";
			this.MinimizeToTrayCheck.UseVisualStyleBackColor = true;
			this.MinimizeToTrayCheck.Name = "MinimizeToTrayCheck";
			// AutoUpdateCheck
			this.AutoUpdateCheck.AutoSize = true;
			this.AutoUpdateCheck.Text = "HistoryEnabledCheck";
			this.AutoUpdateCheck.UseVisualStyleBackColor = true;
			this.AutoUpdateCheck.Name = "AutoUpdateCheck";
			// BackupEncryptCheck
			this.BackupEncryptCheck.AutoSize = true;
			this.BackupEncryptCheck.Text = "BackupEncryptCheck";
			this.BackupEncryptCheck.UseVisualStyleBackColor = true;
			this.BackupEncryptCheck.Name = "BackupEncryptCheck";
			// BackupSilentCheck
			this.BackupSilentCheck.AutoSize = true;
			this.BackupSilentCheck.Text = "BackupSilentCheck";
			this.BackupSilentCheck.UseVisualStyleBackColor = true;
			this.BackupSilentCheck.Name = "BackupSilentCheck";
			// HistoryRunButton
			this.HistoryRunButton.AutoSize = true;
			this.HistoryRunButton.Text = "HistoryRunButton";
			this.HistoryRunButton.UseVisualStyleBackColor = true;
			this.HistoryRunButton.Name = "HistoryRunButton";
			this.HistoryRunButton.Click += new System.EventHandler(this.ConfirmAndDisable);
			// ConfirmDeleteCheck
			this.ConfirmDeleteCheck.AutoSize = true;
			this.ConfirmDeleteCheck.Text = "ConfirmDeleteCheck";
			this.ConfirmDeleteCheck.UseVisualStyleBackColor = true;
			this.ConfirmDeleteCheck.Name = "ConfirmDeleteCheck";
			this.ConfirmDeleteCheck.CheckedChanged += new System.EventHandler(this.SyncPrimaryOptionEnabled);
			// RetryGroup
			this.RetryGroup.Controls.Add(this.RetryGroupFlow);
			this.RetryGroup.AutoSize = true;
			this.RetryGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.RetryGroup.Text = "RetryGroup";
			this.RetryGroup.Enabled = false;
			this.RetryGroup.Name = "RetryGroup";
			// RetryGroupFlow
			this.RetryGroupFlow.Controls.Add(this.RetryAllCheck);
			this.RetryGroupFlow.Controls.Add(this.RetryLogCheck);
			this.RetryGroupFlow.Controls.Add(this.ElevateCheck);
			this.RetryGroupFlow.Controls.Add(this.RetryNotifyCheck);
			this.RetryGroupFlow.Controls.Add(this.RetryCheck);
			this.RetryGroupFlow.AutoSize = true;
			this.RetryGroupFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.RetryGroupFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.RetryGroupFlow.Location = new System.Drawing.Point(3, 16);
			this.RetryGroupFlow.WrapContents = false;
			this.RetryGroupFlow.Name = "RetryGroupFlow";
			// RetryAllCheck
			this.RetryAllCheck.AutoSize = true;
			this.RetryAllCheck.Text = "RetryAllCheck";
			this.RetryAllCheck.UseVisualStyleBackColor = true;
			this.RetryAllCheck.Name = "RetryAllCheck";
			// RetryLogCheck
			this.RetryLogCheck.AutoSize = true;
			this.RetryLogCheck.Text = "RetryLogCheck";
			this.RetryLogCheck.UseVisualStyleBackColor = true;
			this.RetryLogCheck.Name = "RetryLogCheck";
			// ElevateCheck
			this.ElevateCheck.AutoSize = true;
			this.ElevateCheck.Text = "ElevateCheck";
			this.ElevateCheck.UseVisualStyleBackColor = true;
			this.ElevateCheck.Name = "ElevateCheck";
			// RetryNotifyCheck
			this.RetryNotifyCheck.AutoSize = true;
			this.RetryNotifyCheck.Text = "RetryNotifyCheck";
			this.RetryNotifyCheck.UseVisualStyleBackColor = true;
			this.RetryNotifyCheck.Name = "RetryNotifyCheck";
			// RetryCheck
			this.RetryCheck.AutoSize = true;
			this.RetryCheck.Text = "RetryCheck";
			this.RetryCheck.UseVisualStyleBackColor = true;
			this.RetryCheck.Name = "RetryCheck";
			// ConfirmOverwriteCheck
			this.ConfirmOverwriteCheck.AutoSize = true;
			this.ConfirmOverwriteCheck.Text = "ConfirmOverwriteCheck";
			this.ConfirmOverwriteCheck.UseVisualStyleBackColor = true;
			this.ConfirmOverwriteCheck.Name = "ConfirmOverwriteCheck";
			this.ConfirmOverwriteCheck.CheckedChanged += new System.EventHandler(this.SyncSecondaryOptionEnabled);
			// DeleteGroup
			this.DeleteGroup.Controls.Add(this.DeleteGroupFlow);
			this.DeleteGroup.AutoSize = true;
			this.DeleteGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DeleteGroup.Text = "DeleteGroup";
			this.DeleteGroup.Enabled = false;
			this.DeleteGroup.Name = "DeleteGroup";
			// DeleteGroupFlow
			this.DeleteGroupFlow.Controls.Add(this.PermanentCheck);
			this.DeleteGroupFlow.Controls.Add(this.ForceCheck);
			this.DeleteGroupFlow.Controls.Add(this.CancelCheck);
			this.DeleteGroupFlow.Controls.Add(this.IgnoreErrorsCheck);
			this.DeleteGroupFlow.Controls.Add(this.RecycleCheck);
			this.DeleteGroupFlow.Controls.Add(this.RetryTextBox);
			this.DeleteGroupFlow.AutoSize = true;
			this.DeleteGroupFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DeleteGroupFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.DeleteGroupFlow.Location = new System.Drawing.Point(3, 16);
			this.DeleteGroupFlow.WrapContents = false;
			this.DeleteGroupFlow.Name = "DeleteGroupFlow";
			// PermanentCheck
			this.PermanentCheck.AutoSize = true;
			this.PermanentCheck.Text = "PermanentCheck";
			this.PermanentCheck.UseVisualStyleBackColor = true;
			this.PermanentCheck.Name = "PermanentCheck";
			// ForceCheck
			this.ForceCheck.AutoSize = true;
			this.ForceCheck.Text = "ForceCheck";
			this.ForceCheck.UseVisualStyleBackColor = true;
			this.ForceCheck.Name = "ForceCheck";
			// CancelCheck
			this.CancelCheck.AutoSize = true;
			this.CancelCheck.Text = "CancelCheck";
			this.CancelCheck.UseVisualStyleBackColor = true;
			this.CancelCheck.Name = "CancelCheck";
			// IgnoreErrorsCheck
			this.IgnoreErrorsCheck.AutoSize = true;
			this.IgnoreErrorsCheck.Text = "IgnoreErrorsCheck";
			this.IgnoreErrorsCheck.UseVisualStyleBackColor = true;
			this.IgnoreErrorsCheck.Name = "IgnoreErrorsCheck";
			// RecycleCheck
			this.RecycleCheck.AutoSize = true;
			this.RecycleCheck.Text = "RecycleCheck";
			this.RecycleCheck.UseVisualStyleBackColor = true;
			this.RecycleCheck.Name = "RecycleCheck";
			// RetryTextBox
			this.RetryTextBox.Size = new System.Drawing.Size(300, 20);
			this.RetryTextBox.Name = "RetryTextBox";
			// FileContextMenu
			this.FileContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.AddFilesMenu,
			this.AddFolderMenu,
			this.PasteMenu,
			this.DeleteItemMenu,
			this.SelectAllMenu});
			this.FileContextMenu.Name = "FileContextMenu";
			// AddFilesMenu
			this.AddFilesMenu.Text = "Add files";
			this.AddFilesMenu.Name = "AddFilesMenu";
			this.AddFilesMenu.Click += new System.EventHandler(this.OpenFiles);
			// AddFolderMenu
			this.AddFolderMenu.Text = "Add folder";
			this.AddFolderMenu.Name = "AddFolderMenu";
			this.AddFolderMenu.Click += new System.EventHandler(this.BrowseFolder);
			// PasteMenu
			this.PasteMenu.Text = "Paste";
			this.PasteMenu.Name = "PasteMenu";
			this.PasteMenu.Click += new System.EventHandler(this.PasteFiles);
			// DeleteItemMenu
			this.DeleteItemMenu.Text = "Remove";
			this.DeleteItemMenu.Enabled = false;
			this.DeleteItemMenu.Name = "DeleteItemMenu";
			this.DeleteItemMenu.Click += new System.EventHandler(this.RemoveSelectedItems);
			// SelectAllMenu
			this.SelectAllMenu.Text = "Select all";
			this.SelectAllMenu.Name = "SelectAllMenu";
			this.SelectAllMenu.Click += new System.EventHandler(this.SelectAllItems);
			// BackupContextMenu
			this.BackupContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.BackupSettingsMenu,
			this.BackupSeparator,
			this.TreeMenu,
			this.HistoryMenu,
			this.TargetFolderMenu,
			this.SecondaryWindowMenu});
			this.BackupContextMenu.Name = "BackupContextMenu";
			// BackupSettingsMenu
			this.BackupSettingsMenu.Text = "Run";
			this.BackupSettingsMenu.Name = "BackupSettingsMenu";
			this.BackupSettingsMenu.Click += new System.EventHandler(this.CommitAndMaybeClose);
			// BackupSeparator
			this.BackupSeparator.Name = "BackupSeparator";
			// TreeMenu
			this.TreeMenu.Text = "Categories";
			this.TreeMenu.DropDown = this.TreeContextMenu;
			this.TreeMenu.Name = "TreeMenu";
			// HistoryMenu
			this.HistoryMenu.Text = "Lists";
			this.HistoryMenu.DropDown = this.HistoryContextMenu;
			this.HistoryMenu.Name = "HistoryMenu";
			// TargetFolderMenu
			this.TargetFolderMenu.Text = "RetryTextBox";
			this.TargetFolderMenu.Name = "TargetFolderMenu";
			this.TargetFolderMenu.Click += new System.EventHandler(this.BrowseTargetFolder);
			// SecondaryWindowMenu
			this.SecondaryWindowMenu.Text = "Window";
			this.SecondaryWindowMenu.Name = "SecondaryWindowMenu";
			this.SecondaryWindowMenu.Click += new System.EventHandler(this.FocusSecondaryWindow);
			// TreeContextMenu
			this.TreeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ClassDialogMenu,
			this.ResetDefaultsMenu,
			this.LoadTreeMenu,
			this.SaveTreeMenu});
			this.TreeContextMenu.Name = "TreeContextMenu";
			// ClassDialogMenu
			this.ClassDialogMenu.Text = "Edit";
			this.ClassDialogMenu.Name = "ClassDialogMenu";
			this.ClassDialogMenu.Click += new System.EventHandler(this.ShowClassDialog);
			// ResetDefaultsMenu
			this.ResetDefaultsMenu.Text = "Reset";
			this.ResetDefaultsMenu.Name = "ResetDefaultsMenu";
			this.ResetDefaultsMenu.Click += new System.EventHandler(this.ConfirmResetDefaults);
			// LoadTreeMenu
			this.LoadTreeMenu.Text = "Load";
			this.LoadTreeMenu.Name = "LoadTreeMenu";
			this.LoadTreeMenu.Click += new System.EventHandler(this.LoadClassTree);
			// SaveTreeMenu
			this.SaveTreeMenu.Text = "Save";
			this.SaveTreeMenu.Name = "SaveTreeMenu";
			this.SaveTreeMenu.Click += new System.EventHandler(this.SaveClassTree);
			// HistoryContextMenu
			this.HistoryContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.PathListMenu,
			this.FilterListMenu,
			this.SkippedFilesListMenu,
			this.SkippedFoldersListMenu});
			this.HistoryContextMenu.Name = "HistoryContextMenu";
			// PathListMenu
			this.PathListMenu.Text = "PathCombo";
			this.PathListMenu.Name = "PathListMenu";
			this.PathListMenu.Click += new System.EventHandler(this.ResetPatternList);
			// FilterListMenu
			this.FilterListMenu.Text = "FilterCombo";
			this.FilterListMenu.Name = "FilterListMenu";
			this.FilterListMenu.Click += new System.EventHandler(this.ResetFilterList);
			// SkippedFilesListMenu
			this.SkippedFilesListMenu.Text = "SortCombo";
			this.SkippedFilesListMenu.Name = "SkippedFilesListMenu";
			this.SkippedFilesListMenu.Click += new System.EventHandler(this.ResetSkippedFileList);
			// SkippedFoldersListMenu
			this.SkippedFoldersListMenu.Text = "ProfileCombo";
			this.SkippedFoldersListMenu.Name = "SkippedFoldersListMenu";
			this.SkippedFoldersListMenu.Click += new System.EventHandler(this.ResetSkippedFolderList);
			// TrayContextMenu
			this.TrayContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.OpenSettingsMenu,
			this.SaveSettingsMenu,
			this.OpenProjectMenu,
			this.SaveProjectMenu,
			this.TraySeparator1,
			this.ClearAllMenu,
			this.ClearListMenu,
			this.ResetTemplateMenu,
			this.TraySeparator2,
			this.UpdateMenu,
			this.HelpMenu,
			this.HelpIndexMenu,
			this.AboutMenu,
			this.TraySeparator3,
			this.ExitMenu});
			this.TrayContextMenu.Name = "TrayContextMenu";
			// OpenSettingsMenu
			this.OpenSettingsMenu.Text = "Open settings";
			this.OpenSettingsMenu.Name = "OpenSettingsMenu";
			this.OpenSettingsMenu.Click += new System.EventHandler(this.OpenDocument);
			// SaveSettingsMenu
			this.SaveSettingsMenu.Text = "Save settings";
			this.SaveSettingsMenu.Name = "SaveSettingsMenu";
			this.SaveSettingsMenu.Click += new System.EventHandler(this.SaveDocumentAs);
			// OpenProjectMenu
			this.OpenProjectMenu.Text = "Open settings and list";
			this.OpenProjectMenu.Name = "OpenProjectMenu";
			this.OpenProjectMenu.Click += new System.EventHandler(this.OpenAlternateDocument);
			// SaveProjectMenu
			this.SaveProjectMenu.Text = "Save settings and list";
			this.SaveProjectMenu.Name = "SaveProjectMenu";
			this.SaveProjectMenu.Click += new System.EventHandler(this.SaveAlternateDocumentAs);
			// TraySeparator1
			this.TraySeparator1.Name = "TraySeparator1";
			// ClearAllMenu
			this.ClearAllMenu.Text = "Clear all";
			this.ClearAllMenu.Name = "ClearAllMenu";
			this.ClearAllMenu.Click += new System.EventHandler(this.ConfirmClearAll);
			// ClearListMenu
			this.ClearListMenu.Text = "Clear list";
			this.ClearListMenu.Name = "ClearListMenu";
			this.ClearListMenu.Click += new System.EventHandler(this.ConfirmClearList);
			// ResetTemplateMenu
			this.ResetTemplateMenu.Text = "Reset template";
			this.ResetTemplateMenu.Name = "ResetTemplateMenu";
			this.ResetTemplateMenu.Click += new System.EventHandler(this.ConfirmResetTemplate);
			// TraySeparator2
			this.TraySeparator2.Name = "TraySeparator2";
			// UpdateMenu
			this.UpdateMenu.Text = "Check for updates";
			this.UpdateMenu.Name = "UpdateMenu";
			this.UpdateMenu.Click += new System.EventHandler(this.CheckForUpdatesFromMenu);
			// HelpMenu
			this.HelpMenu.Text = "Help";
			this.HelpMenu.Name = "HelpMenu";
			this.HelpMenu.Click += new System.EventHandler(this.ShowHelpForCurrentTab);
			// HelpIndexMenu
			this.HelpIndexMenu.Text = "Help contents";
			this.HelpIndexMenu.Name = "HelpIndexMenu";
			this.HelpIndexMenu.Click += new System.EventHandler(this.ShowHelpContents);
			// AboutMenu
			this.AboutMenu.Text = "About";
			this.AboutMenu.Name = "AboutMenu";
			this.AboutMenu.Click += new System.EventHandler(this.ShowAboutDialog);
			// TraySeparator3
			this.TraySeparator3.Name = "TraySeparator3";
			// ExitMenu
			this.ExitMenu.Text = "Exit";
			this.ExitMenu.Name = "ExitMenu";
			this.ExitMenu.Click += new System.EventHandler(this.ExitApplication);
			// ArchiveContextMenu
			this.ArchiveContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FirstTokenMenu,
			this.SecondTokenMenu,
			this.ThirdTokenMenu,
			this.FourthTokenMenu});
			this.ArchiveContextMenu.Name = "ArchiveContextMenu";
			// FirstTokenMenu
			this.FirstTokenMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FirstToken0Menu,
			this.FirstToken1Menu,
			this.FirstToken2Menu});
			this.FirstTokenMenu.Text = "DateFormats";
			this.FirstTokenMenu.Name = "FirstTokenMenu";
			// FirstToken0Menu
			this.FirstToken0Menu.Text = "0";
			this.FirstToken0Menu.Tag = "0";
			this.FirstToken0Menu.Name = "FirstToken0Menu";
			this.FirstToken0Menu.Click += new System.EventHandler(this.InsertFirstToken);
			// FirstToken1Menu
			this.FirstToken1Menu.Text = "1";
			this.FirstToken1Menu.Tag = "1";
			this.FirstToken1Menu.Name = "FirstToken1Menu";
			this.FirstToken1Menu.Click += new System.EventHandler(this.InsertFirstToken);
			// FirstToken2Menu
			this.FirstToken2Menu.Text = "2";
			this.FirstToken2Menu.Tag = "2";
			this.FirstToken2Menu.Name = "FirstToken2Menu";
			this.FirstToken2Menu.Click += new System.EventHandler(this.InsertFirstToken);
			// SecondTokenMenu
			this.SecondTokenMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.SecondToken0Menu,
			this.SecondToken1Menu,
			this.SecondToken2Menu});
			this.SecondTokenMenu.Text = "ListingKeys";
			this.SecondTokenMenu.Name = "SecondTokenMenu";
			// SecondToken0Menu
			this.SecondToken0Menu.Text = "0";
			this.SecondToken0Menu.Tag = "0";
			this.SecondToken0Menu.Name = "SecondToken0Menu";
			this.SecondToken0Menu.Click += new System.EventHandler(this.InsertSecondToken);
			// SecondToken1Menu
			this.SecondToken1Menu.Text = "1";
			this.SecondToken1Menu.Tag = "1";
			this.SecondToken1Menu.Name = "SecondToken1Menu";
			this.SecondToken1Menu.Click += new System.EventHandler(this.InsertSecondToken);
			// SecondToken2Menu
			this.SecondToken2Menu.Text = "2";
			this.SecondToken2Menu.Tag = "2";
			this.SecondToken2Menu.Name = "SecondToken2Menu";
			this.SecondToken2Menu.Click += new System.EventHandler(this.InsertSecondToken);
			// ThirdTokenMenu
			this.ThirdTokenMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ThirdToken0Menu,
			this.ThirdToken1Menu,
			this.ThirdToken2Menu});
			this.ThirdTokenMenu.Text = "ReportKeys";
			this.ThirdTokenMenu.Name = "ThirdTokenMenu";
			// ThirdToken0Menu
			this.ThirdToken0Menu.Text = "0";
			this.ThirdToken0Menu.Tag = "0";
			this.ThirdToken0Menu.Name = "ThirdToken0Menu";
			this.ThirdToken0Menu.Click += new System.EventHandler(this.InsertThirdToken);
			// ThirdToken1Menu
			this.ThirdToken1Menu.Text = "1";
			this.ThirdToken1Menu.Tag = "1";
			this.ThirdToken1Menu.Name = "ThirdToken1Menu";
			this.ThirdToken1Menu.Click += new System.EventHandler(this.InsertThirdToken);
			// ThirdToken2Menu
			this.ThirdToken2Menu.Text = "2";
			this.ThirdToken2Menu.Tag = "2";
			this.ThirdToken2Menu.Name = "ThirdToken2Menu";
			this.ThirdToken2Menu.Click += new System.EventHandler(this.InsertThirdToken);
			// FourthTokenMenu
			this.FourthTokenMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FourthToken0Menu,
			this.FourthToken1Menu,
			this.FourthToken2Menu});
			this.FourthTokenMenu.Text = "ResourceKeys";
			this.FourthTokenMenu.Name = "FourthTokenMenu";
			// FourthToken0Menu
			this.FourthToken0Menu.Text = "0";
			this.FourthToken0Menu.Tag = "0";
			this.FourthToken0Menu.Name = "FourthToken0Menu";
			this.FourthToken0Menu.Click += new System.EventHandler(this.InsertFourthToken);
			// FourthToken1Menu
			this.FourthToken1Menu.Text = "1";
			this.FourthToken1Menu.Tag = "1";
			this.FourthToken1Menu.Name = "FourthToken1Menu";
			this.FourthToken1Menu.Click += new System.EventHandler(this.InsertFourthToken);
			// FourthToken2Menu
			this.FourthToken2Menu.Text = "2";
			this.FourthToken2Menu.Tag = "2";
			this.FourthToken2Menu.Name = "FourthToken2Menu";
			this.FourthToken2Menu.Click += new System.EventHandler(this.InsertFourthToken);
			// bSCRIBE
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.MainTabs);
			this.Controls.Add(this.TopPanel);
			this.Controls.Add(this.BottomPanel);
			this.Controls.Add(this.StatusBar);
			this.Name = "bSCRIBE";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveStateOnClose);
			this.Load += new System.EventHandler(this.InitializeForm);
			this.Shown += new System.EventHandler(this.PasteFromClipboard);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleFileDropOpen);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.AllowProjectDrop);
			((System.ComponentModel.ISupportInitialize)(this.ReportOffsetUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ReportLimitUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.IntervalUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ThrottleUpDown)).EndInit();
			this.ArchiveContextMenu.ResumeLayout(false);
			this.TrayContextMenu.ResumeLayout(false);
			this.HistoryContextMenu.ResumeLayout(false);
			this.TreeContextMenu.ResumeLayout(false);
			this.BackupContextMenu.ResumeLayout(false);
			this.FileContextMenu.ResumeLayout(false);
			this.DeleteGroupFlow.ResumeLayout(false);
			this.DeleteGroupFlow.PerformLayout();
			this.DeleteGroup.ResumeLayout(false);
			this.DeleteGroup.PerformLayout();
			this.RetryGroupFlow.ResumeLayout(false);
			this.RetryGroupFlow.PerformLayout();
			this.RetryGroup.ResumeLayout(false);
			this.RetryGroup.PerformLayout();
			this.AdvancedGroupFlow.ResumeLayout(false);
			this.AdvancedGroupFlow.PerformLayout();
			this.AdvancedGroup.ResumeLayout(false);
			this.AdvancedGroup.PerformLayout();
			this.ArchiveFlow.ResumeLayout(false);
			this.ArchiveFlow.PerformLayout();
			this.ThrottleGroupFlow.ResumeLayout(false);
			this.ThrottleGroupFlow.PerformLayout();
			this.ThrottleGroup.ResumeLayout(false);
			this.ThrottleGroup.PerformLayout();
			this.BackupOptionsGroupFlow.ResumeLayout(false);
			this.BackupOptionsGroupFlow.PerformLayout();
			this.BackupOptionsGroup.ResumeLayout(false);
			this.BackupOptionsGroup.PerformLayout();
			this.PatternRow.ResumeLayout(false);
			this.PatternRow.PerformLayout();
			this.NumberRow.ResumeLayout(false);
			this.NumberRow.PerformLayout();
			this.NamingFlow.ResumeLayout(false);
			this.NamingFlow.PerformLayout();
			this.ReportRow.ResumeLayout(false);
			this.ReportRow.PerformLayout();
			this.FolderFlow.ResumeLayout(false);
			this.FolderFlow.PerformLayout();
			this.LogGroupFlow.ResumeLayout(false);
			this.LogGroupFlow.PerformLayout();
			this.LogGroup.ResumeLayout(false);
			this.LogGroup.PerformLayout();
			this.FormatFlow.ResumeLayout(false);
			this.FormatFlow.PerformLayout();
			this.OptionsFlow.ResumeLayout(false);
			this.OptionsFlow.PerformLayout();
			this.OptionsPage.ResumeLayout(false);
			this.OptionsPage.PerformLayout();
			this.SelectionFlow.ResumeLayout(false);
			this.SelectionFlow.PerformLayout();
			this.LockRow.ResumeLayout(false);
			this.LockRow.PerformLayout();
			this.ToRow.ResumeLayout(false);
			this.ToRow.PerformLayout();
			this.FromRow.ResumeLayout(false);
			this.FromRow.PerformLayout();
			this.LimitRow.ResumeLayout(false);
			this.LimitRow.PerformLayout();
			this.OffsetRow.ResumeLayout(false);
			this.OffsetRow.PerformLayout();
			this.SkippedFoldersRow.ResumeLayout(false);
			this.SkippedFoldersRow.PerformLayout();
			this.SkippedFilesRow.ResumeLayout(false);
			this.SkippedFilesRow.PerformLayout();
			this.FilterFlow.ResumeLayout(false);
			this.FilterFlow.PerformLayout();
			this.FilterPage.ResumeLayout(false);
			this.FilterPage.PerformLayout();
			this.ClassPage.ResumeLayout(false);
			this.ClassPage.PerformLayout();
			this.FilesBar.ResumeLayout(false);
			this.FilesBar.PerformLayout();
			this.FilesPage.ResumeLayout(false);
			this.FilesPage.PerformLayout();
			this.StatusBar.ResumeLayout(false);
			this.StatusBar.PerformLayout();
			this.BottomPanel.ResumeLayout(false);
			this.BottomPanel.PerformLayout();
			this.TopPanel.ResumeLayout(false);
			this.TopPanel.PerformLayout();
			this.MainTabs.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
