using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{    
#region AnnotationSurface.cs                ; Draughting-annotation-relationship.cs                ; TextureCoordinates.cs
// PartialStart------------------------------------------------
/// <summary>Definition from ISO/CD 10303-46:1993: An annotation surface is a kind of annotation representation
/// presentation item with an explicit underlying surface.</summary>
/// <remarks><para>Definition from IAI: The IfcAnnotationSurface is a kind of annotation element presented as a geometric
/// representation item, with an explicit underlying surface, which defines how the underlying surface is
/// placed, what texture coordinates are to be applied, and how the styling information is to be presented
/// overall.</para>
/// 
/// <para>NOTE 1 In order to provide smooth appearance (as opposed to faceted), it is common to use annotation
/// surfaces underlying annotation fill areas. In this case, the outer boundary of the annotation surface
/// frames the extent of the annotation fill area as seen from the viewing angle represented in the
/// view.</para>
/// <para>The underlying model of annotation surface entity is called EXPLICIT.</para>
/// 
/// <para>HISTORY: New class in IFC Release 2.0, added to support localized annotation for rendered shaded images.</para></remarks>
public class IfcAnnotationSurface : IfcGeometricRepresentationItem
{         
    /// <summary>
    /// Remains null when index 0 is null. The cast throws on any other type.
    /// </summary>
    public IfcGeometricRepresentationItem Item;                 
    public IfcTextureCoordinate TextureCoordinates;                 
    public IfcAnnotationSurface() {}
    
    #region --------- parser

    /// <summary>
    /// Both attributes are local, and nothing is forwarded to the base type.
    /// </summary>
    public override void Parse(object attribute, int atbIndex)            
    {
        switch(atbIndex)
        {
            
        case 0:  if (attribute == null) {break;} Item = (IfcGeometricRepresentationItem) attribute; break;
        // Records this surface on the texture coordinate's AnnotatedSurface list. The add is
        // inside the shared document lock because other entities parsed concurrently may append to
        // the same list.
        case 1:  if (attribute == null) {break;} TextureCoordinates = (IfcTextureCoordinate) attribute; { lock (IfcDocument.ConcListLock) {if (attribute is IfcTextureCoordinate){(attribute as IfcTextureCoordinate).AnnotatedSurface.Add(this);} }} break;
        }  
    }
    #endregion --------- parser

    #region --------- output

    public override List<object> GetAttributes()
    {                               
        List<object> attributes = base.GetAttributes();
        attributes.Add(Item);
        // Adds only the forward references. The back link on the texture coordinate is not output.
        attributes.Add(TextureCoordinates);
        return attributes;
    }
    #endregion --------- output
}
// PartialEnd------------------------------------------------
#endregion
}
