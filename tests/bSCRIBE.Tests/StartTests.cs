/*
 * Runs the program's entry point on a fresh folder and expects both settings files to exist there
 * afterwards.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static bSCRIBE.Tests.FormHarness;

namespace bSCRIBE.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainShowsTheWindowAndWritesItsSettingsFiles()
		{
			string folder = NewFolder();
			RunMain(folder);
			Assert.True(File.Exists(Path.Combine(folder, "settings.bag")));
			Assert.True(File.Exists(Path.Combine(folder, "template.bag")));
		}
	}
}
