using System.Drawing;
using System.Windows.Forms;
using CLASS_CONTROL;

public sealed partial class OptionsForm
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.okButton = new Button();
		this.cancelButton = new Button();
		this.toolTip = new ToolTip(this.components);
		this.optionCheckBox = new CheckBox();
		this.classControl = new ClassControl();
		this.selectButton = new Button();
		this.firstRadioButton = new RadioButton();
		this.secondRadioButton = new RadioButton();
		this.scopeGroupBox = new GroupBox();
		this.scopeGroupBox.SuspendLayout();
		this.SuspendLayout();
		// classControl
		this.classControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.classControl.Location = new Point(8, 8);
		this.classControl.Name = "classControl";
		this.classControl.Size = new Size(620, 500);
		this.classControl.TabIndex = 0;
		// scopeGroupBox (no behaviour of its own; kept hidden)
		this.firstRadioButton.AutoSize = true;
		this.firstRadioButton.Location = new Point(8, 16);
		this.firstRadioButton.Name = "firstRadioButton";
		this.secondRadioButton.AutoSize = true;
		this.secondRadioButton.Location = new Point(8, 38);
		this.secondRadioButton.Name = "secondRadioButton";
		this.scopeGroupBox.Controls.Add(this.firstRadioButton);
		this.scopeGroupBox.Controls.Add(this.secondRadioButton);
		this.scopeGroupBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.scopeGroupBox.Location = new Point(8, 514);
		this.scopeGroupBox.Name = "scopeGroupBox";
		this.scopeGroupBox.Size = new Size(160, 64);
		this.scopeGroupBox.Visible = false;
		// optionCheckBox, selectButton (no behaviour of their own; kept hidden)
		this.optionCheckBox.AutoSize = true;
		this.optionCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.optionCheckBox.Location = new Point(176, 520);
		this.optionCheckBox.Name = "optionCheckBox";
		this.optionCheckBox.Visible = false;
		this.selectButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.selectButton.Location = new Point(176, 548);
		this.selectButton.Name = "selectButton";
		this.selectButton.Visible = false;
		// okButton
		this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Location = new Point(472, 548);
		this.okButton.Name = "okButton";
		this.okButton.Size = new Size(75, 24);
		this.okButton.TabIndex = 1;
		this.okButton.Text = DialogResult.OK.ToString();
		// cancelButton
		this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new Point(553, 548);
		this.cancelButton.Name = "cancelButton";
		this.cancelButton.Size = new Size(75, 24);
		this.cancelButton.TabIndex = 2;
		this.cancelButton.Text = DialogResult.Cancel.ToString();
		// OptionsForm
		this.AcceptButton = this.okButton;
		this.CancelButton = this.cancelButton;
		this.ClientSize = new Size(636, 580);
		this.Controls.Add(this.classControl);
		this.Controls.Add(this.scopeGroupBox);
		this.Controls.Add(this.optionCheckBox);
		this.Controls.Add(this.selectButton);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.cancelButton);
		this.MinimizeBox = false;
		this.Name = "OptionsForm";
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
		this.scopeGroupBox.ResumeLayout(false);
		this.scopeGroupBox.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
