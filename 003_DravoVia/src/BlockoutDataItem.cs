/*
 * Holds three settable float dimensions (length, width and depth) with no validation or change
 * notification; each starts at zero.
 */
namespace DravoVia
{
    public class BlockoutDataItem
    {
        float length;
        float width;
        float depth;

        public float Length
        {
            get { return length; }
            set { length = value; }
        }

        public float Width
        {
            get { return width; }
            set { width = value; }
        }

        public float Depth
        {
            get { return depth; }
            set { depth = value; }
        }

        public BlockoutDataItem()
        {
        }
    }
}
