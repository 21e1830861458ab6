/*
 * Holds one projector's calibration result as plain mutable data: identifying values, an overall
 * status and error figures, and three per-target arrays. Each property reads and writes its
 * backing field directly with no checks, so nothing keeps TargetCnt equal to the array lengths or
 * keeps any array from being null.
 */
namespace DravoVia
{
    #region Projector Calibration Data

    public class ProjectorCalData
    {
        private char[] name;
        private int address;
        private int calstatus;
        private uint rootmeansq;
        private int targetcnt;
        private int[] targetnumbers;
        private int[] targetstatus;
        private uint[] targetdeviations;
        private uint sum;
        private float deviation;
        public char[] Name { get => name; set => name = value; }
        public int Address { get => address; set => address = value; }
        public int CalStatus { get => calstatus; set => calstatus = value; }
        public uint RootMeanSq { get => rootmeansq; set => rootmeansq = value; }
        public int TargetCnt { get => targetcnt; set => targetcnt = value; }
        /// <summary>
        /// Array setters store the caller's array reference, so later changes made through that
        /// reference show up here.
        /// </summary>
        public int[] TargetNums { get => targetnumbers; set => targetnumbers = value; }
        public int[] TargetStats { get => targetstatus; set => targetstatus = value; }
        public uint[] TargetDevs { get => targetdeviations; set => targetdeviations = value; }
        public uint Sum { get => sum; set => sum = value; }
        public float Deviation { get => deviation; set => deviation = value; }
    }

    #endregion
}
