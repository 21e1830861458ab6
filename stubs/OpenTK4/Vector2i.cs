// Stand-in for OpenTK 4's OpenTK.Mathematics.Vector2i (OpenTK 2.0.0 has no integer vector): a pair of ints,
// as XcGLControl sizes its window with it. OpenTK 2.0.0 holds the float vectors and matrices under OpenTK.
namespace OpenTK.Mathematics
{
    public struct Vector2i
    {
        internal readonly int X;
        internal readonly int Y;

        public Vector2i(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
