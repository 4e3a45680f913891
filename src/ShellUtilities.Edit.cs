using System;
using System.Windows.Forms;

public sealed partial class ShellUtilities
{
	public sealed partial class InlineEditBox
	{
		// Ends the edit once: Enter or a focus loss commits the text, Escape cancels it. Only a
		// commit raises editHandler.
		private void EndEdit(object sender, EventArgs e)
		{
			if (this.editFinished)
			{
				return;
			}
			bool commit = true;
			KeyEventArgs keyArgs = e as KeyEventArgs;
			if (keyArgs != null)
			{
				if (keyArgs.KeyCode == Keys.Escape)
				{
					commit = false;
				}
				else if (keyArgs.KeyCode != Keys.Enter)
				{
					return;
				}
				keyArgs.Handled = true;
				keyArgs.SuppressKeyPress = true;
			}
			this.editFinished = true;
			if (commit)
			{
				this.editArgs.Value = this.Text;
			}
			this.Visible = false;
			if (this.Parent != null)
			{
				this.Parent.Controls.Remove(this);
			}
			if (commit && this.editHandler != null)
			{
				this.editHandler(this, this.editArgs);
			}
		}
	}
}
