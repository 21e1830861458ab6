/*
 * Holds a float interval and tests membership inclusive at both ends, so Floor and Ceiling
 * themselves count as in range; ToString prints four decimals, for example "1.5000-2.0000".
 */
namespace DravoVia;

public class FloatRange
{
    private float _floor;
    private float _ceiling;

    public float Floor { get => _floor; set => _floor = value; }
    
    public float Ceiling { get => _ceiling; set => _ceiling = value; }
    
    public FloatRange(float floor, float ceiling)
    {
        Floor = floor;
        Ceiling = ceiling;
    }
    
    public bool InRange(float val)
    {
        return val >= Floor && val <= Ceiling;
    }

    public override string ToString()
    {
        return Floor.ToString("0.0000")+ "-" + Ceiling.ToString("0.0000");
    }
}
