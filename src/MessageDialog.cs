using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The program's message box: icon, text, detail, caption, up to three buttons (DialogResult.None
/// leaves a slot empty; each button is named and labelled after its DialogResult) and, in the long
/// form, a check box whose state is read back in IsChecked. The long form's first two strings and its flag
/// are taken but not used.
/// </summary>
public sealed class MessageDialog : Form
{
	public bool IsChecked;

	private CheckBox checkBox;

	public MessageDialog(string text, string detail, string caption, Font font, Icon icon, int defaultButton, DialogResult button1, DialogResult button2, DialogResult button3)
		: this(text, detail, caption, font, icon, defaultButton, button1, button2, button3, string.Empty, string.Empty, false, null, null, false)
	{
	}

	public MessageDialog(string text, string detail, string caption, Font font, Icon icon, int defaultButton, DialogResult button1, DialogResult button2, DialogResult button3, string extraText, string extraValue, bool extraFlag, string checkText, string checkTip, bool isChecked)
	{
		this.Text = caption;
		if (font != null)
		{
			this.Font = font;
		}
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = this.MinimizeBox = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.IsChecked = isChecked;

		TableLayoutPanel table = new TableLayoutPanel();
		table.AutoSize = true;
		table.ColumnCount = 2;
		table.Padding = new Padding(8);
		table.AutoSizeMode = AutoSizeMode.GrowAndShrink;

		PictureBox picture = new PictureBox();
		picture.Size = new Size(32, 32);
		picture.SizeMode = PictureBoxSizeMode.Zoom;
		if (icon != null)
		{
			picture.Image = icon.ToBitmap();
		}
		table.Controls.Add(picture, 0, 0);
		table.SetRowSpan(picture, 2);

		Label textLabel = new Label();
		textLabel.Name = "text";
		textLabel.AutoSize = true;
		textLabel.MaximumSize = new Size(480, 0);
		textLabel.Text = text;
		table.Controls.Add(textLabel, 1, 0);

		Label detailLabel = new Label();
		detailLabel.Name = "detail";
		detailLabel.AutoSize = true;
		detailLabel.MaximumSize = new Size(480, 0);
		detailLabel.Text = detail;
		detailLabel.Visible = !string.IsNullOrEmpty(detail);
		table.Controls.Add(detailLabel, 1, 1);

		if (checkText != null)
		{
			this.checkBox = new CheckBox();
			this.checkBox.Name = "check";
			this.checkBox.AutoSize = true;
			this.checkBox.Text = checkText;
			this.checkBox.Checked = isChecked;
			this.checkBox.CheckedChanged += delegate { this.IsChecked = this.checkBox.Checked; };
			new ToolTip().SetToolTip(this.checkBox, checkTip);
			table.Controls.Add(this.checkBox, 1, 2);
		}

		FlowLayoutPanel buttons = new FlowLayoutPanel();
		buttons.AutoSize = true;
		buttons.Anchor = AnchorStyles.Right;
		buttons.WrapContents = false;
		DialogResult[] results = new DialogResult[] { button1, button2, button3 };
		for (int i = 0; i < results.Length; i++)
		{
			if (results[i] == DialogResult.None)
			{
				continue;
			}
			Button button = new Button();
			button.Name = button.Text = results[i].ToString();
			button.DialogResult = results[i];
			buttons.Controls.Add(button);
			// The sixth argument is the 1-based button that has the focus and answers Enter.
			if (i + 1 == defaultButton)
			{
				this.AcceptButton = button;
				this.Shown += delegate { button.Focus(); };
			}
			if (results[i] == DialogResult.No || results[i] == DialogResult.Cancel || this.CancelButton == null)
			{
				this.CancelButton = button;
			}
		}
		table.Controls.Add(buttons, 0, 3);
		table.SetColumnSpan(buttons, 2);

		this.Controls.Add(table);
		this.ClientSize = new Size(Math.Max(table.PreferredSize.Width, buttons.PreferredSize.Width + 24), table.PreferredSize.Height);
		table.Dock = DockStyle.Fill;
	}
}
