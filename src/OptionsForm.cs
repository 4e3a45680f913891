/*
 * Dialog that shows three trees of a ClassControl for editing and checking, then writes the result
 * back into the caller's lists. ShowTrees must run first: it stores the caller's lists and fills
 * trees 1, 3 and 4. When the form closes with OK, the trees are read back out and replace the
 * contents of those same list objects, so the caller sees the changes without a return value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CLASS_CONTROL;

public sealed partial class OptionsForm : Form
{
	public OptionsForm()
	{
		this.InitializeComponent();
		// The main tree pane starts 260 pixels high; this is set after InitializeComponent so the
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

	public bool isEditable;

	public bool canCheck;

	public bool isSingleView;

	public bool showEvents;

	public List<ClassControl.ClassNode> firstTreeNodes;

	public List<ClassControl.ClassNode> secondTreeNodes;

	public List<ClassControl.ClassNode> thirdTreeNodes;

	public List<ulong> checkedCodes;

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
		this.isEditable = isEditable;
		this.canCheck = canCheck;
		this.isSingleView = isSingleView;
		this.firstTreeNodes = nodes1;
		this.secondTreeNodes = nodes3;
		this.thirdTreeNodes = nodes4;
		this.checkedCodes = codes;
		// Passes a copy of the codes, so this call leaves the caller's list object untouched.
		this.classControl.SetViewOptions(new List<ulong>(codes), isEditable, canCheck, isSingleView, false);
		this.classControl.PopulateTree(1, nodes1, codes, remList, ClassControl.ColorBlack);
		this.classControl.PopulateTree(3, nodes3, codes, remList, ClassControl.ColorBlack);
		this.classControl.PopulateTree(4, nodes4, codes, remList, ClassControl.ColorBlack);
		this.classControl.RefreshListItems(true, true, true);
	}

	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		// Any result other than OK, or a form whose ShowTrees never ran, leaves the caller's lists
		// unchanged.
		if (this.DialogResult != DialogResult.OK || this.firstTreeNodes == null)
		{
			return;
		}
		List<ClassControl.ClassNode> nodes1 = new List<ClassControl.ClassNode>();
		List<ClassControl.ClassNode> nodes3 = new List<ClassControl.ClassNode>();
		List<ClassControl.ClassNode> nodes4 = new List<ClassControl.ClassNode>();
		// All three trees append to this one codes list; DistinctCodes is applied before it
		// replaces checkedCodes.
		List<ulong> codes = new List<ulong>();
		this.classControl.CollectNodes(null, 1, 0, nodes1, codes);
		this.classControl.CollectNodes(null, 3, 0, nodes3, codes);
		this.classControl.CollectNodes(null, 4, 0, nodes4, codes);
		// Clear and AddRange replace contents in place, so references the caller holds to these
		// lists see the new trees.
		this.firstTreeNodes.Clear();
		this.firstTreeNodes.AddRange(nodes1);
		this.secondTreeNodes.Clear();
		this.secondTreeNodes.AddRange(nodes3);
		this.thirdTreeNodes.Clear();
		this.thirdTreeNodes.AddRange(nodes4);
		this.checkedCodes.Clear();
		this.checkedCodes.AddRange(this.classControl.DistinctCodes(codes));
	}
}
