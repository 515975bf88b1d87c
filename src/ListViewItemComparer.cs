/*
 * Orders ListView rows by a single column in the chosen direction. Rows that lack the column, and
 * cells whose text is empty, sink to the bottom whatever the direction. When both cells parse as
 * integers they are compared as numbers; otherwise they are compared as strings.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace MHGS {
    internal class ListViewItemComparer : IComparer {
        private int col;
        private SortOrder order;

        /// <summary>
        /// By default the comparer sorts the first column in ascending order.
        /// </summary>
        public ListViewItemComparer() {
            col = 0;
            order = SortOrder.Ascending;
        }

        public ListViewItemComparer(int column, SortOrder sortOrder) {
            col = column;
            order = sortOrder;
        }

        public int Compare(object x, object y) {
              ListViewItem a = (ListViewItem)x;
              ListViewItem b = (ListViewItem)y;
              // A row that lacks the column goes after a row that has it, and two such rows
              // compare as equal.
              if (a.SubItems.Count <= col && b.SubItems.Count <= col) {
                  return 0;
              } else if (a.SubItems.Count <= col) {
                  return 1;
              } else if (b.SubItems.Count <= col) {
                  return -1;
              }

              // The numeric path is taken only when both cells parse. For example, "10" against
              // "9" gives 1 in ascending order, whereas a string comparison would put "10" first.
              int i = 0, j = 0;
              if (
                  int.TryParse(a.SubItems[col].Text, out i) &&
                  int.TryParse(b.SubItems[col].Text, out j)
              )
              {
                  if (order == SortOrder.Ascending) {
                      return i - j; // 昇順
                  } else {
                      return j - i; // 降順は引数の位置を逆にして処理
                  }
              } else {
                  // Empty text fails int.TryParse, so empty cells always reach this branch and are
                  // placed last in either direction.
                  int jx = a.SubItems[col].Text.Length, jy = b.SubItems[col].Text.Length;
                  if (jx == 0 && jy == 0) {
                      return 0;
                  } else if (jx == 0) {
                      return 1; // 空データを属性によらず最下位に
                  } else if (jy == 0) {
                      return -1; // 空データを属性によらず最下位に
                  } else if (order == SortOrder.Ascending) {
                      return string.Compare(a.SubItems[col].Text, b.SubItems[col].Text);
                  } else {
                      return string.Compare(b.SubItems[col].Text, a.SubItems[col].Text);
                  }
              }
          }
    }
}
