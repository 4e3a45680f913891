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
}
