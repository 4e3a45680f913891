using System.Drawing;
using System.Windows.Forms;

public sealed partial class AboutForm
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.logoPictureBox = new PictureBox();
		this.productNameLabel = new Label();
		this.companyLabel = new Label();
		this.versionTitleLabel = new Label();
		this.buildVersionLabel = new Label();
		this.copyrightTitleLabel = new Label();
		this.copyrightLabel = new Label();
		this.statusLabel = new Label();
		this.infoGroupBox = new GroupBox();
		this.infoLabel = new Label();
		this.infoLinkLabel = new LinkLabel();
		this.contactLinkLabel = new LinkLabel();
		this.okButton = new Button();
		this.infoGroupBox.SuspendLayout();
		this.SuspendLayout();
		// logoPictureBox: a blank placeholder image
		this.logoPictureBox.Image = new Bitmap(64, 64);
		this.logoPictureBox.Location = new Point(12, 12);
		this.logoPictureBox.Name = "logoPictureBox";
		this.logoPictureBox.Size = new Size(64, 64);
		// labels
		this.productNameLabel.AutoSize = true;
		this.productNameLabel.Location = new Point(88, 12);
		this.productNameLabel.Name = "productNameLabel";
		this.companyLabel.AutoSize = true;
		this.companyLabel.Location = new Point(88, 34);
		this.companyLabel.Name = "companyLabel";
		this.versionTitleLabel.AutoSize = true;
		this.versionTitleLabel.Location = new Point(88, 56);
		this.versionTitleLabel.Name = "versionTitleLabel";
		this.buildVersionLabel.AutoSize = true;
		this.buildVersionLabel.Location = new Point(88, 78);
		this.buildVersionLabel.Name = "buildVersionLabel";
		this.copyrightTitleLabel.AutoSize = true;
		this.copyrightTitleLabel.Location = new Point(88, 100);
		this.copyrightTitleLabel.Name = "copyrightTitleLabel";
		this.copyrightLabel.AutoSize = true;
		this.copyrightLabel.Location = new Point(88, 122);
		this.copyrightLabel.Name = "copyrightLabel";
		this.statusLabel.AutoSize = true;
		this.statusLabel.Location = new Point(88, 144);
		this.statusLabel.Name = "statusLabel";
		// infoGroupBox
		this.infoLabel.AutoSize = true;
		this.infoLabel.Location = new Point(8, 20);
		this.infoLabel.Name = "infoLabel";
		this.infoLinkLabel.AutoSize = true;
		this.infoLinkLabel.Location = new Point(8, 42);
		this.infoLinkLabel.Name = "infoLinkLabel";
		this.contactLinkLabel.AutoSize = true;
		this.contactLinkLabel.Location = new Point(8, 64);
		this.contactLinkLabel.Name = "contactLinkLabel";
		this.infoGroupBox.Controls.Add(this.infoLabel);
		this.infoGroupBox.Controls.Add(this.infoLinkLabel);
		this.infoGroupBox.Controls.Add(this.contactLinkLabel);
		this.infoGroupBox.Location = new Point(12, 172);
		this.infoGroupBox.Name = "infoGroupBox";
		this.infoGroupBox.Size = new Size(376, 92);
		// okButton
		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Location = new Point(313, 274);
		this.okButton.Name = "okButton";
		this.okButton.Size = new Size(75, 24);
		this.okButton.Text = DialogResult.OK.ToString();
		// AboutForm
		this.AcceptButton = this.okButton;
		this.CancelButton = this.okButton;
		this.ClientSize = new Size(400, 310);
		this.Controls.Add(this.logoPictureBox);
		this.Controls.Add(this.productNameLabel);
		this.Controls.Add(this.companyLabel);
		this.Controls.Add(this.versionTitleLabel);
		this.Controls.Add(this.buildVersionLabel);
		this.Controls.Add(this.copyrightTitleLabel);
		this.Controls.Add(this.copyrightLabel);
		this.Controls.Add(this.statusLabel);
		this.Controls.Add(this.infoGroupBox);
		this.Controls.Add(this.okButton);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "AboutForm";
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.infoGroupBox.ResumeLayout(false);
		this.infoGroupBox.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
