using System;

/// <summary>
/// Builds the name of the listing file, as previewed in PathLabel and used by the run.
/// Numbered: NumberedName(appendExt, name, start, step, ext) gives name + (start * step), then ext when
/// appendExt is set. start is the position of the listing in the sequence (1 for the first),
/// step the interval between numbers (IntervalUpDown; below 1 counts as 1): step 1 gives name1,
/// name2, ...; step 10 gives name10, name20, ...
/// Dated: DatedName(appendExt, number, date, time, pattern, ext) gives the pattern with every token
/// replaced, then ext when appendExt is set. Date tokens (DateTokens, NameTokens) take the date
/// part of date, time tokens (TimeTokens) the time of day of time, number tokens (NumberTokens)
/// the number padded to 1, 2 or 3 digits. Text that is no token is kept as it is.
/// </summary>
public static class NameFormatter
{
	// year, month, day
	public static readonly string[] DateTokens = new string[] { "[yyyy]", "[MM]", "[dd]" };
	// hour, minute, second
	public static readonly string[] TimeTokens = new string[] { "[HH]", "[mm]", "[ss]" };
	// number, at least 1, 2 and 3 digits
	public static readonly string[] NumberTokens = new string[] { "[n]", "[nn]", "[nnn]" };
	// two-digit year, month name, day name (short forms of the current culture)
	public static readonly string[] NameTokens = new string[] { "[yy]", "[MMM]", "[ddd]" };

	public static string NumberedName(bool appendExt, string name, int start, int step, string ext)
	{
		return name + ((long)start * Math.Max(step, 1)).ToString() + (appendExt ? ext : string.Empty);
	}

	public static string DatedName(bool appendExt, int number, DateTime date, DateTime time, string pattern, string ext)
	{
		string text = pattern;
		// Each token is its format string in brackets, so the bracket keeps [MM] from matching
		// inside [MMM].
		foreach (string token in DateTokens) text = text.Replace(token, date.ToString(token.Substring(1, token.Length - 2)));
		foreach (string token in NameTokens) text = text.Replace(token, date.ToString(token.Substring(1, token.Length - 2)));
		foreach (string token in TimeTokens) text = text.Replace(token, time.ToString(token.Substring(1, token.Length - 2)));
		foreach (string token in NumberTokens) text = text.Replace(token, number.ToString().PadLeft(token.Length - 2, '0'));
		return text + (appendExt ? ext : string.Empty);
	}
}
