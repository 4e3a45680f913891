/*
 * Builds a one-line text prompt in code. A one-column auto-sizing table stacks the prompt, the
 * text box and an OK/Cancel row, and the form's client size is taken from the table's measured
 * size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks for one line of text (the archive password). The first flag hides the typed characters;
/// maxLength 0 means no limit. The text entered is in EnteredText after OK. The other three flags and the
/// last argument are taken but not used.
/// </summary>
public sealed class InputDialog : Form
{
	public string EnteredText;

	private TextBox textBox;

	public InputDialog(bool isPassword, string title, string prompt, string text, int maxLength, bool flag2, bool flag3, bool flag4, object tag)
	{
		this.Text = title;
		// EnteredText starts as the passed-in text, so Cancel or closing the window returns it
		// unchanged.
		this.EnteredText = text;
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = this.MinimizeBox = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;

		TableLayoutPanel table = new TableLayoutPanel();
		table.AutoSize = true;
		table.ColumnCount = 1;
		table.Padding = new Padding(8);
		table.AutoSizeMode = AutoSizeMode.GrowAndShrink;

		Label promptLabel = new Label();
		promptLabel.AutoSize = true;
		promptLabel.MaximumSize = new Size(400, 0);
		promptLabel.Text = prompt;
		table.Controls.Add(promptLabel);

		this.textBox = new TextBox();
		this.textBox.Name = "text";
		this.textBox.Width = 360;
		this.textBox.Text = text;
		this.textBox.UseSystemPasswordChar = isPassword;
		// Zero or a negative value keeps the TextBox's default limit.
		if (maxLength > 0)
		{
			this.textBox.MaxLength = maxLength;
		}
		table.Controls.Add(this.textBox);

		FlowLayoutPanel buttons = new FlowLayoutPanel();
		buttons.AutoSize = true;
		buttons.Anchor = AnchorStyles.Right;
		buttons.WrapContents = false;
		Button okButton = new Button();
		okButton.Name = okButton.Text = DialogResult.OK.ToString();
		okButton.DialogResult = DialogResult.OK;
		Button cancelButton = new Button();
		cancelButton.Name = cancelButton.Text = DialogResult.Cancel.ToString();
		cancelButton.DialogResult = DialogResult.Cancel;
		buttons.Controls.Add(okButton);
		buttons.Controls.Add(cancelButton);
		table.Controls.Add(buttons);

		this.AcceptButton = okButton;
		this.CancelButton = cancelButton;
		this.Shown += delegate { this.textBox.Focus(); };
		this.Controls.Add(table);
		// Width is the wider of the table and the button row plus 24 pixels, e.g. 300 vs 180+24
		// gives 300. It is measured before Dock = Fill ties the table to the form.
		this.ClientSize = new Size(Math.Max(table.PreferredSize.Width, buttons.PreferredSize.Width + 24), table.PreferredSize.Height);
		table.Dock = DockStyle.Fill;
		this.FormClosing += delegate
		{
			// Only an OK result, from the OK button or Enter through AcceptButton, copies the
			// typed text.
			if (this.DialogResult == DialogResult.OK)
			{
				this.EnteredText = this.textBox.Text;
			}
		};
	}
}
