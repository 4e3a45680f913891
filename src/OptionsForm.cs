using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CLASS_CONTROL;

public sealed partial class OptionsForm : Form
{
	public OptionsForm()
	{
		this.InitializeComponent();
		// The class list pane starts 260 pixels wide; this is set after InitializeComponent so the
		// designer layout does not override it.
		this.classControl.MainSplit.SplitterDistance = 260;
		this.classControl.ResizeExtensionList(false);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// These public fields are the dialog's inputs and results. The caller sets them before showing
	/// the dialog and reads them back after it closes.
	/// </summary>
	public bool showClasses;

	public bool showFields;

	public bool showMethods;

	public bool showEvents;

	public List<ClassControl.ClassNode> allClasses;

	public List<ClassControl.ClassNode> selectedClasses;

	public List<ClassControl.ClassNode> hiddenClasses;

	public List<ulong> classAddresses;

	public int maxDepth;

	private IContainer components;

	private Button okButton;

	private Button cancelButton;

	private ToolTip toolTip;

	private CheckBox optionCheckBox;

	private ClassControl classControl;

	private Button selectButton;

	private RadioButton firstRadioButton;

	private RadioButton secondRadioButton;

	private GroupBox scopeGroupBox;

	/// <summary>
	/// Shows trees 1, 3 and 4 with the given codes checked. The lists are kept; only OK (see
	/// OnFormClosing) writes the edited trees and the checked codes back into them.
	/// </summary>
	public void ShowTrees(string title, bool isEditable, bool canCheck, bool isSingleView, List<ClassControl.ClassNode> nodes1, List<ClassControl.ClassNode> nodes3, List<ClassControl.ClassNode> nodes4, List<ulong> codes, List<ulong> remList)
	{
		this.Text = title;
		this.showClasses = isEditable;
		this.showFields = canCheck;
		this.showMethods = isSingleView;
		this.allClasses = nodes1;
		this.selectedClasses = nodes3;
		this.hiddenClasses = nodes4;
		this.classAddresses = codes;
		this.classControl.SetViewOptions(new List<ulong>(codes), isEditable, canCheck, isSingleView, false);
		this.classControl.PopulateTree(1, nodes1, codes, remList, ClassControl.ColorBlack);
		this.classControl.PopulateTree(3, nodes3, codes, remList, ClassControl.ColorBlack);
		this.classControl.PopulateTree(4, nodes4, codes, remList, ClassControl.ColorBlack);
		this.classControl.RefreshListItems(true, true, true);
	}

	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		if (this.DialogResult != DialogResult.OK || this.allClasses == null)
		{
			return;
		}
		List<ClassControl.ClassNode> nodes1 = new List<ClassControl.ClassNode>();
		List<ClassControl.ClassNode> nodes3 = new List<ClassControl.ClassNode>();
		List<ClassControl.ClassNode> nodes4 = new List<ClassControl.ClassNode>();
		List<ulong> codes = new List<ulong>();
		this.classControl.CollectNodes(null, 1, 0, nodes1, codes);
		this.classControl.CollectNodes(null, 3, 0, nodes3, codes);
		this.classControl.CollectNodes(null, 4, 0, nodes4, codes);
		this.allClasses.Clear();
		this.allClasses.AddRange(nodes1);
		this.selectedClasses.Clear();
		this.selectedClasses.AddRange(nodes3);
		this.hiddenClasses.Clear();
		this.hiddenClasses.AddRange(nodes4);
		this.classAddresses.Clear();
		this.classAddresses.AddRange(this.classControl.DistinctCodes(codes));
	}
}
