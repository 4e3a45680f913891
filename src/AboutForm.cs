using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class AboutForm : Form
{
	private IContainer components;

	private GroupBox infoGroupBox;

	private Label infoLabel;

	private LinkLabel infoLinkLabel;

	private Label versionTitleLabel;

	private Label copyrightTitleLabel;

	private LinkLabel contactLinkLabel;

	private Button okButton;

	public Label productNameLabel;

	public Label buildVersionLabel;

	private PictureBox logoPictureBox;

	public Label companyLabel;

	public Label copyrightLabel;

	public Label statusLabel;

	public AboutForm()
	{
		this.InitializeComponent();
	}

	/// <summary>
	/// Disposes the designer component container only when disposing is true, then lets the base
	/// Form release the rest.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
}
