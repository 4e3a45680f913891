// Small types the callers use that have no home in the program's files. TokenInfoClass and ElevationType
// carry the Windows token API values (TOKEN_INFORMATION_CLASS, TOKEN_ELEVATION_TYPE).

public enum ColumnSortKind
{
	Text,
	Number,
	DateTime,
	TextIgnoreCase,
	OrdinalIgnoreCase,
	PaddedText
}

public enum TokenInfoClass
{
	TokenElevationType = 18
}

public enum ElevationType
{
	Default = 1,
	Full = 2,
	Limited = 3
}

// Which icon IconCache asks IconExtractor for.
public enum IconSource
{
	Small,
	Large
}
