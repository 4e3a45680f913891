// Stand-in for the program's hidden string table. The real table decodes the program's own
// strings; none is decoded here. Every value is a placeholder made from its id
// (or index) alone, in one shape for all: the number as 13 digits, then "|*". That shape keeps
// every caller working: the build fields read digits at 0-5 and 9-12, and a dialog filter needs a
// "text|pattern" pair.
public static class StringTable
{
	public static readonly Table sHT = new Table();

	public static string ana(int id)
	{
		return id.ToString("D13") + "|*";
	}

	public static string Get(int id)
	{
		return ana(id);
	}

	public sealed class Table
	{
		public string this[int index]
		{
			get { return ana(index); }
		}
	}
}
