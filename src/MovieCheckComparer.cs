/*
 * Sorts grid rows whose Tag holds a MediaItem. Every comparer puts landscape before portrait and
 * then shorter before longer duration. By-name then breaks ties with BaseName, by-size with file
 * size, and both finish with file name and extension.
 */
using System.Collections;
using System.Windows.Forms;

namespace RenameMe
{
    public class MovieCheckComparer
    {
        public enum SortOrder { ByName, BySize }
        public static IComparer GetComparer(SortOrder sortOrder)
        {
            return (sortOrder == SortOrder.ByName) ? new RowComparerByName() : new RowComparerBySize();
        }

        public class RowComparer : IComparer
        {
            /// <summary>
            /// These are overwritten on every Compare so that subclasses can reuse the pair after
            /// calling the base.
            /// </summary>
            protected MediaItem Item1, Item2;
            public virtual int Compare(object x, object y)
            {
                Item1 = (MediaItem)((DataGridViewRow)x).Tag;
                Item2 = (MediaItem)((DataGridViewRow)y).Tag;
                if (Item1.IsLandscape)
                {
                    if (Item2.IsLandscape == false)
                        return -1;
                }
                else
                if (Item2.IsLandscape == true)
                    return 1;

                // Durations are compared exactly here, not with the 35 ms tolerance of
                // HasAlmostSameDuration.
                return Item1.Duration.CompareTo(Item2.Duration);
            }
        }
        public class RowComparerByName : RowComparer
        {
            public override int Compare(object x, object y)
            {
                int result = base.Compare(x, y);
                if (result == 0)
                {
                    // BaseName puts copies such as "clip (2)" next to "clip" before the full names
                    // decide.
                    result = Item1.BaseName.CompareTo(Item2.BaseName);
                    if (result == 0)
                    {
                        result = Item1.FileName.CompareTo(Item2.FileName);
                        if (result == 0)
                            result = Item1.Extension.CompareTo(Item2.Extension);
                    }
                }
                return result;
            }
        }
        public class RowComparerBySize : RowComparer
        {
            public override int Compare(object x, object y)
            {
                int result = base.Compare(x, y);
                if (result == 0)
                {
                    result = Item1.Size.CompareTo(Item2.Size);
                    if (result == 0)
                    {
                        result = Item1.FileName.CompareTo(Item2.FileName);
                        if (result == 0)
                            result = Item1.Extension.CompareTo(Item2.Extension);
                    }
                }
                return result;
            }
        }
    }
}
