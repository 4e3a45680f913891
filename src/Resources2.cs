using System.CodeDom.Compiler;
using System.Diagnostics;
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
}
