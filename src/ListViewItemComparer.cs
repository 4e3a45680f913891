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
		int num = 0;
		ListViewItem listViewItem = (ListViewItem)x;
		ListViewItem listViewItem2 = (ListViewItem)y;
		// A per-column type table, if long enough, overrides sortType and overwrites the field, so
		// the last column's type persists for later compares.
		if (this.sortTypes != null && this.sortTypes.Length > this.columnIndex)
		{
			this.sortType = this.sortTypes[this.columnIndex];
		}
		switch (this.sortType)
		{
		case ListViewItemComparer.SortType.Alphabetic:
			num = string.Compare(listViewItem.SubItems[this.columnIndex].Text, listViewItem2.SubItems[this.columnIndex].Text);
			break;
		case ListViewItemComparer.SortType.Numeric:
			// A fixed text prefix is removed before parsing. Any other non-numeric text makes
			// long.Parse throw, and so does an empty cell.
			if (long.Parse(listViewItem.SubItems[this.columnIndex].Text.Replace("1337UploaderPF.World ", string.Empty)) < long.Parse(listViewItem2.SubItems[this.columnIndex].Text.Replace("1337UploaderPF.World ", string.Empty)))
			{
				num = -1;
			}
			else if (long.Parse(listViewItem.SubItems[this.columnIndex].Text.Replace("1337UploaderPF.World ", string.Empty)) > long.Parse(listViewItem2.SubItems[this.columnIndex].Text.Replace("1337UploaderPF.World ", string.Empty)))
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			break;
		case ListViewItemComparer.SortType.Date:
			// Parsing uses the current culture, so dates written in another format may throw or
			// sort wrongly.
			num = DateTime.Compare(DateTime.Parse(listViewItem.SubItems[this.columnIndex].Text), DateTime.Parse(listViewItem2.SubItems[this.columnIndex].Text));
			break;
		case ListViewItemComparer.SortType.Padded:
			// Left-padding makes numeric-looking strings sort by length first, so "7" comes before
			// "42". Text longer than 16 characters is not padded.
			num = string.Compare(listViewItem.SubItems[this.columnIndex].Text.PadLeft(16, '0'), listViewItem2.SubItems[this.columnIndex].Text.PadLeft(16, '0'));
			break;
		}
		if (this.sortOrder == SortOrder.Descending)
		{
			num = -num;
		}
		else if (this.sortOrder == SortOrder.None)
		{
			num = 0;
		}
		return num;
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
