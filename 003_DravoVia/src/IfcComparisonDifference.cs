using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

public class IfcComparisonDifference
{
    /**
     * What the main entity is - i.e. the one in the current file or the primary file
     */
    private XcEntity _entity;
    public XcEntity Entity { get => _entity; set => _entity=value; }
    /**
     * What the secondary entity is - i.e. the one in the second comparison file or the new file
     */
    private XcEntity _secondaryEntity;
    public XcEntity SecondaryEntity { get => _secondaryEntity; set => _secondaryEntity=value; }
    private string _entityHierarchy;
    public string EntityHierarchy { get => _entityHierarchy; set => _entityHierarchy=value; }

    private IfcComparisonDifferenceType _differenceType;
    public IfcComparisonDifferenceType DifferenceType { get => _differenceType; set => _differenceType=value; }
    private string _differenceDescription = "";
    public string DifferenceDescription { get => _differenceDescription; set => _differenceDescription=value; }
    public string ParentName => XcUtils.GetTopLevelConcreteParent(Entity)?.TreeName;
    public override string ToString()
    {
        return $"{DifferenceType}: {Entity}";
    }
}
