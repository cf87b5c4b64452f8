/*
 * Orders ListView items by the text in one sub-item column, compared either as strings or as
 * parsed integers, so the class can serve as an IComparer when sorting a list.
 */
using System;
using System.Collections;
using System.Windows.Forms;

public class CompareListViewItems : IComparer
{
    public readonly int Column;
    public readonly bool Alphabetic;

    public CompareListViewItems(int columnIndex, bool alphabetic)
    {
        Column = columnIndex;
        Alphabetic = alphabetic;
    }

    public int Compare(object x, object y)
    {
        var ListViewX = ((ListViewItem)x).SubItems[Column].Text;
        var ListViewY = ((ListViewItem)y).SubItems[Column].Text;

        if(Alphabetic)
        {
            return ListViewX.CompareTo(ListViewY);
        }
        else
        {
            // Numeric mode parses both texts on every comparison and throws on text that is not an
            // integer. For example, "10" sorts after "9" here but before it in alphabetic mode.
            if(Int32.Parse(ListViewX) > Int32.Parse(ListViewY))
            {
                return 1;
            }
            else if(Int32.Parse(ListViewX) == Int32.Parse(ListViewY))
            {
                return 0;
            }

            return -1;
        }
    }
}
