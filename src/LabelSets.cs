/// <summary>
/// Holds four public string arrays with three, nine, nine and ten entries, each filled from
/// StringTable.ana with fixed numeric ids. The arrays are filled as each instance is created, so
/// every new LabelSets calls StringTable.ana again for all 31 ids. The fields are public and not
/// read-only, so any holder of an instance can replace an array or change its entries.
/// </summary>
public sealed class LabelSets
{
	public string[] LabelSetA = new string[]
	{
		StringTable.ana(1299172522),
		StringTable.ana(1299172538),
		StringTable.ana(1299172534)
	};

	public string[] LabelSetB = new string[]
	{
		StringTable.ana(1299172483),
		StringTable.ana(1299172510),
		StringTable.ana(1299173229),
		StringTable.ana(1299173243),
		StringTable.ana(1299173239),
		StringTable.ana(1299173186),
		StringTable.ana(1299173201),
		StringTable.ana(1299173165),
		StringTable.ana(1299173177)
	};

	public string[] LabelSetC = new string[]
	{
		StringTable.ana(1299173172),
		StringTable.ana(1299173123),
		StringTable.ana(1299173150),
		StringTable.ana(1299173356),
		StringTable.ana(1299173368),
		StringTable.ana(1299173367),
		StringTable.ana(1299173314),
		StringTable.ana(1299173342),
		StringTable.ana(1299173290)
	};

	public string[] LabelSetD = new string[]
	{
		StringTable.ana(1299173305),
		StringTable.ana(1299173301),
		StringTable.ana(1299173249),
		StringTable.ana(1299173277),
		StringTable.ana(1299172969),
		StringTable.ana(1299172965),
		StringTable.ana(1299172977),
		StringTable.ana(1299172941),
		StringTable.ana(1299172953),
		StringTable.ana(1299172949)
	};
}
