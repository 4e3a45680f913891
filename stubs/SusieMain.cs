// Stand-in for SUSIE_CONTOL, the program's host of Susie image plug-ins (native Windows DLLs).
// No plug-in is loaded: SusieMain.LoadBitmap decodes with System.Drawing and returns null when it cannot.
using System.Drawing;
using System.IO;

namespace SUSIE_CONTOL
{
	public sealed class SusiePlugin
	{
	}

	public sealed class SusieMain
	{
		public Bitmap LoadBitmap(SusiePlugin plugin, string path)
		{
			try
			{
				using (FileStream stream = File.OpenRead(path))
				{
					return LoadBitmap(plugin, stream);
				}
			}
			catch
			{
				return null;
			}
		}

		public Bitmap LoadBitmap(SusiePlugin plugin, Stream stream)
		{
			try
			{
				using (Image image = Image.FromStream(stream))
				{
					return new Bitmap(image);
				}
			}
			catch
			{
				return null;
			}
		}
	}
}
