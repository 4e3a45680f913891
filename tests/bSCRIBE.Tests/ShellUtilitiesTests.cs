/*
 * Checks that DeleteFile reports an undeletable file as false, and that SelectMatchingDirectory
 * selects a folder already in a history combo.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace bSCRIBE.Tests
{
	public class ShellUtilitiesTests
	{
		[Fact]
		public void AFileThatCannotBeDeletedIsReportedAsNotDeleted()
		{
			// the kernel's own files refuse deletion, whoever asks
			Assert.True(File.Exists("/proc/version"));
			Assert.False(ShellUtilities.DeleteFile(false, "/proc/version"));
		}

		[Fact]
		public void AFolderAlreadyInTheHistoryIsSelectedThere()
		{
			string folder = FormHarness.NewFolder();
			ComboBox history = new ComboBox();
			// Both entries go through NormalizePath with the same flag, so the raw folder passed
			// below matches index 1 only if the lookup compares it in that same form.
			history.Items.AddRange(new object[] { ShellUtilities.NormalizePath(Path.GetTempPath(), true), ShellUtilities.NormalizePath(folder, true) });
			ShellUtilities.SelectMatchingDirectory(history, folder);
			Assert.Equal(1, history.SelectedIndex);
		}
	}
}
