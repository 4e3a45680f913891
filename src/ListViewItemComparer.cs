/*
 * Compares two ListView rows by the text of one column, read as a string, a number, a date or a
 * zero-padded string, then applies ascending, descending or no ordering. Callers set the column,
 * order and optional per-column sort types, and a ListView calls Compare while sorting.
 */
using System;
using System.Collections;
using System.Windows.Forms;

internal sealed partial class ListViewItemComparer : IComparer
{
	public ListViewItemComparer(int column, SortOrder order, ListViewItemComparer.SortType type)
	{
		this.columnIndex = column;
		this.sortOrder = order;
		this.sortType = type;
	}

	public ListViewItemComparer()
	{
		this.columnIndex = 0;
		this.sortOrder = SortOrder.Ascending;
		this.sortType = ListViewItemComparer.SortType.Alphabetic;
	}

	public int Compare(object x, object y)
	{
		int result = 0;
		ListViewItem itemX = (ListViewItem)x;
		ListViewItem itemY = (ListViewItem)y;
		// When the array covers the current column, its entry overwrites sortType itself, so that
		// type stays in effect for later columns the array does not cover.
		if (this.sortTypes != null && this.sortTypes.Length > this.columnIndex)
		{
			this.sortType = this.sortTypes[this.columnIndex];
		}
		switch (this.sortType)
		{
		case ListViewItemComparer.SortType.Alphabetic:
			result = string.Compare(itemX.SubItems[this.columnIndex].Text, itemY.SubItems[this.columnIndex].Text);
			break;
		case ListViewItemComparer.SortType.Numeric:
			// Removes a fixed text from both cells before parsing them as long; any other
			// non-digit text makes long.Parse throw.
			if (long.Parse(itemX.SubItems[this.columnIndex].Text.Replace("1337UploaderPF.World ", string.Empty)) < long.Parse(itemY.SubItems[this.columnIndex].Text.Replace("1337UploaderPF.World ", string.Empty)))
			{
				result = -1;
			}
			else if (long.Parse(itemX.SubItems[this.columnIndex].Text.Replace("1337UploaderPF.World ", string.Empty)) > long.Parse(itemY.SubItems[this.columnIndex].Text.Replace("1337UploaderPF.World ", string.Empty)))
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			break;
		case ListViewItemComparer.SortType.Date:
			result = DateTime.Compare(DateTime.Parse(itemX.SubItems[this.columnIndex].Text), DateTime.Parse(itemY.SubItems[this.columnIndex].Text));
			break;
		case ListViewItemComparer.SortType.Padded:
			// Left-pads with '0' to 16 characters so shorter digit strings sort by value, e.g. "9"
			// becomes "0000000000000009" and sorts before "0000000000000010".
			result = string.Compare(itemX.SubItems[this.columnIndex].Text.PadLeft(16, '0'), itemY.SubItems[this.columnIndex].Text.PadLeft(16, '0'));
			break;
		}
		// Descending negates the result; None makes every pair compare equal.
		if (this.sortOrder == SortOrder.Descending)
		{
			result = -result;
		}
		else if (this.sortOrder == SortOrder.None)
		{
			result = 0;
		}
		return result;
	}

	public int columnIndex;

	public SortOrder sortOrder;

	public ListViewItemComparer.SortType sortType;

	public ListViewItemComparer.SortType[] sortTypes;

	public void SetSortTypes(ListViewItemComparer.SortType[] types)
	{
		this.sortTypes = types;
	}

	public void SetSortColumn(int column)
	{
		this.columnIndex = column;
	}

	public void SetSortOrder(SortOrder order)
	{
		this.sortOrder = order;
	}

	/// <summary>
	/// A column header click: the sorted column flips its order, another column is sorted ascending.
	/// </summary>
	public void ToggleSortColumn(int column)
	{
		if (column == this.columnIndex)
		{
			this.sortOrder = this.sortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
		}
		else
		{
			this.columnIndex = column;
			this.sortOrder = SortOrder.Ascending;
		}
	}

	public enum SortType
	{
		Alphabetic,
		Numeric,
		Date,
		Padded
	}
}
