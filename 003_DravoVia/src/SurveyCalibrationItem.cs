/*
 * Holds one survey calibration point, a named model-space position with Northing and Easting
 * values; each property setter stores its value and then calls FirePropertyChanged with that
 * property's name.
 */
using DravoVia.Geometry;
using DravoVia.UI;

public class SurveyCalibrationItem : ViewModelBase
{
    public SurveyCalibrationItem(string name, XcVector3 modelPosition)
    {
        Name = name;
        // Builds a new XcVector3D from the components, so this item keeps its own position.
        ModelPosition = new XcVector3D(modelPosition.X, modelPosition.Y, modelPosition.Z);
    }

    public string Name
    {
        get => _name;
        set
        {
            _name=value;
            FirePropertyChanged(nameof(Name));
        }
    }
    private string _name;

    public double Northing
    {
        get => _northing;
        set
        {
            _northing=value;
            FirePropertyChanged(nameof(Northing));
        }
    }
    private double _northing;

    public double Easting
    {
        get => _easting;
        set
        {
            _easting=value;
            FirePropertyChanged(nameof(Easting));
        }
    }
    private double _easting;


    /// <summary>
    /// A plain field, so assigning it raises no change notification.
    /// </summary>
    public XcVector3D ModelPosition;
}
