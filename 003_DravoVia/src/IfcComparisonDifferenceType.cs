/// <summary>
/// Categories of difference an IFC model comparison can report: added, removed, geometry changed,
/// moved, or metadata mismatched.
/// </summary>
public enum IfcComparisonDifferenceType
{
	Add = 0,
	Remove = 1,
	GeometryChange = 2,
	Move = 3,
	MetadataMismatch = 4,
}
