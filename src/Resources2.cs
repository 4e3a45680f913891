using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
internal sealed class Resources2
{
	internal Resources2()
	{
	}

	private static ResourceManager resourceMan_;

	private static CultureInfo cultureInfo_;

	// The menu images are hidden resources: each is a blank 16x16 placeholder, nothing is decoded.
	internal static Bitmap lc()
	{
		return new Bitmap(16, 16);
	}

	internal static Bitmap ld()
	{
		return new Bitmap(16, 16);
	}

	internal static Bitmap le()
	{
		return new Bitmap(16, 16);
	}

	internal static Bitmap li()
	{
		return new Bitmap(16, 16);
	}
}
