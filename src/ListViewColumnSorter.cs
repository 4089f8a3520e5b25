using System.Collections;
using System.Windows.Forms;

namespace TorneNia
{
    //按列排序：比较同一列子项的文本
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }
        public SortOrder Order { get; set; }

        public ListViewColumnSorter()
        {
            SortColumn = 0;
            Order = SortOrder.None;
        }

        public int Compare(object x, object y)
        {
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;
            int result = string.Compare(itemX.SubItems[SortColumn].Text, itemY.SubItems[SortColumn].Text);
            if (Order == SortOrder.Ascending)
            {
                return result;
            }
            else if (Order == SortOrder.Descending)
            {
                return -result;
            }
            return 0;
        }
    }
}
