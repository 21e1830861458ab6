namespace DravoVia.Definition
{
    // Vertex of a CSG polygon: a position and a normal. Interpolate is used when a polygon is split by a plane
    public class Vertex
    {
        public Vector Pos { get; set; }
        public Vector Normal { get; set; }

        public Vertex(Vector pos, Vector normal)
        {
            Pos = pos;
            Normal = normal;
        }

        public Vertex Clone() => new Vertex(Pos.Clone(), Normal.Clone());

        // Invert all orientation-specific data (e.g. the vertex normal). Called when the orientation of a polygon is flipped
        public void Flip()
        {
            Normal = Normal.Negated();
        }

        // Create a new vertex between this vertex and `other` by linearly interpolating all properties using a parameter of `t`
        public Vertex Interpolate(Vertex other, double t)
        {
            return new Vertex(Pos.Lerp(other.Pos, t), Normal.Lerp(other.Normal, t));
        }
    }
}
