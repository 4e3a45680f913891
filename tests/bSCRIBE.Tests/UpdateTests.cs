using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static bSCRIBE.Tests.FormHarness;

namespace bSCRIBE.Tests
{
	/// <summary>
	/// The manual update check against the stand-in server on the port the test App.config
	/// points UpdateAddress at.
	/// </summary>
	public class UpdateTests
	{
		const int Port = 18923;

		/// <summary>Starts the stand-in server serving text; waits until it listens.</summary>
		static Process StartServer(string text)
		{
			string file = Path.Combine(NewFolder(), "version.txt");
			File.WriteAllText(file, text);
			// The server lies in the repository above the test folder (or under BSCRIBE_ROOT).
			string script = "stubs/UpdateServer/update_server.py", root = Environment.GetEnvironmentVariable("BSCRIBE_ROOT") ?? Path.GetDirectoryName(typeof(UpdateTests).Assembly.Location);
			while (!File.Exists(Path.Combine(root, script))) root = Path.GetDirectoryName(root);
			Process server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, script) + "\" --port " + Port + " --file \"" + file + "\"") { UseShellExecute = false });
			for (int wait = 0; wait < 100; wait++)
			{
				try { using (new TcpClient("127.0.0.1", Port)) return server; }
				catch (SocketException) { Thread.Sleep(100); }
			}
			server.Kill();
			throw new Exception("the update server did not start");
		}

		/// <summary>The texts of a dialog and all its controls.</summary>
		internal static string AllText(Control control)
		{
			return control.Text + "\n" + string.Join("\n", control.Controls.Cast<Control>().Select(AllText));
		}

		/// <summary>Checks for updates from the menu (no question first) and returns the dialog's text.</summary>
		static string CheckFromMenu()
		{
			string shown = null;
			Run(NewFolder(), form =>
			{
				Control<CheckBox>(form, "AutoUpdateCheck").Checked = true;
				Answer(DialogResult.OK, dialog => shown = AllText(dialog));
				Click(form, "CheckForUpdatesFromMenu");
			});
			Assert.NotNull(shown);
			return shown;
		}

		/// <summary>This build's version and build number, as the served text writes them.</summary>
		static string ThisVersion()
		{
			const System.Reflection.BindingFlags Static = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic;
			return typeof(bSCRIBE).GetField("BuildDate", Static).GetValue(null) + " " + typeof(bSCRIBE).GetField("BuildNumber", Static).GetValue(null);
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void ManualCheckSaysWhetherTheServedVersionIsNewer(bool newer)
		{
			Process server = StartServer(newer ? "999999 1" : ThisVersion());
			try
			{
				string shown = CheckFromMenu();
				Assert.Contains(newer ? "A newer version is available." : "No newer version is available.", shown);
				Assert.DoesNotContain(StringTable.sHT[64], shown);
			}
			finally { server.Kill(); server.WaitForExit(); }
		}

		[Fact]
		public void ManualCheckWithTheServerStoppedShowsTheError()
		{
			Assert.Contains(StringTable.sHT[64], CheckFromMenu());
		}
	}
}
