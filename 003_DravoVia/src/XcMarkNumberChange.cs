/*
 * Holds a mark's old and new counts, both overall and per surface, and turns them into a change
 * kind and display text. Change tests OldCount before NewCount, so a mark with zero for both
 * counts is reported as Added.
 */
namespace DravoVia
{
    public class XcMarkNumberChange
    {
        string mark;
        int oldCount;
        int newCount;
        int oldSurfaceCount;
        int newSurfaceCount;
        public string Mark { get => mark; set => mark = value; }

        /// <summary>
        /// Negative counts are not treated as zero and fall through to Changed.
        /// </summary>
        public eMarkChangeType Change
        {
            get
            {
                if (OldCount == 0)
                    return eMarkChangeType.Added;
                if (NewCount == 0)
                    return eMarkChangeType.Removed;

                return eMarkChangeType.Changed;
            }
        }

        public int OldCount { get => oldCount; set => oldCount = value; }
        public int NewCount { get => newCount; set => newCount = value; }

        /// <summary>
        /// Examples: old 3 and new 5 gives "3", the separator, then "5". Old 0 and new 5 gives "5",
        /// old 4 and new 0 gives "4", and equal counts give the new value alone.
        /// </summary>
        public string MarkCountChange
        {
            get
            {
                if (OldCount <= 0 || OldCount == NewCount)
                    return NewCount.ToString();
                if (NewCount <= 0)
                    return OldCount.ToString();

                return OldCount.ToString() + global::ale.jnh("", 58801) + NewCount.ToString();
            }
        }
        /// <summary>
        /// Uses the same rules as MarkCountChange, applied to the surface counts.
        /// </summary>
        public string SurfaceCountChange
        {
            get
            {
                if (OldSurfaceCount <= 0 || OldSurfaceCount == NewSurfaceCount)
                    return NewSurfaceCount.ToString();
                if (NewSurfaceCount <= 0)
                    return OldSurfaceCount.ToString();

                return OldSurfaceCount.ToString() + global::ale.jnh("", 61117) + NewSurfaceCount.ToString();
            }
        }

        public int OldSurfaceCount { get => oldSurfaceCount; set => oldSurfaceCount = value; }
        public int NewSurfaceCount { get => newSurfaceCount; set => newSurfaceCount = value; }

        public XcMarkNumberChange(string mark)
        {
            Mark = mark;
        }

        /// <summary>
        /// Gives the enum name, for example "Added".
        /// </summary>
        public override string ToString()
        {
            return Change.ToString();
        }
        public enum eMarkChangeType
        {
            Added,
            Removed,
            Changed,
        }
    }
}
