/*
 * Converts an IFC grid into an XcGrid by copying its id and name, fixing its color and text
 * height, and turning every U, V and W axis that is a polyline with at least two points into a
 * grid line in local coordinates. All lines are then moved into place at once by one matrix. That
 * matrix combines the object placement, an optional scale to meters and the document's centering
 * transform. Lines are built flat on z = 0 from only the first two coordinates of each polyline
 * point.
 */
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.IFC;
using DravoVia.IFC.IFC2x3;
using DravoVia.Settings;

namespace DravoVia;

public static class GridBuilder
{
    public static XcGrid Build(XcDoc doc, IfcGrid ifcGrid, XcSettings settings)
    {
        XcGrid retGrid = new XcGrid();
        retGrid.ID = ifcGrid.id;
        retGrid.Name = ifcGrid.Name == null ? "" : ifcGrid.Name.Value;

        retGrid.DrawColor = XcColor.Black;
        // The user text height is treated as inches, converted to meters and then doubled.
        retGrid.TextHeight = GeomUtils.InchesToMeters(settings.UserSettings.TextHeight) * 2f;

        // The placement is the first factor; the unit scale and the centering are multiplied onto
        // it afterwards, in that order, and the product is applied once at the end.
        XcMatrix m = IfcGeometryBuilder.PlacementToMatrix(ifcGrid.ObjectPlacement);

        if (ifcGrid.UAxes != null)
        {
            foreach (var uAxis in ifcGrid.UAxes)
            {
                XcGridLine gridLine = BuildGridLine(uAxis);
                if (gridLine != null)
                {
                    retGrid.AddGridLine(gridLine);
                }
            }
        }

        if (ifcGrid.VAxes != null)
        {
            foreach (var vAxis in ifcGrid.VAxes)
            {
                XcGridLine gridLine = BuildGridLine(vAxis);
                if (gridLine != null)
                {
                    retGrid.AddGridLine(gridLine);
                }
            }
        }

        if (ifcGrid.WAxes != null)
        {
            foreach (var wAxis in ifcGrid.WAxes)
            {
                XcGridLine gridLine = BuildGridLine(wAxis);
                if (gridLine != null)
                {
                    retGrid.AddGridLine(gridLine);
                }
            }
        }

        {
            double metersConversionFactor = doc.IfcDoc.LengthToMetersConversionFactor;
            // Scaling is skipped when the factor equals 1; a file whose factor is 0.001 would have
            // every coordinate multiplied by 0.001.
            if (!GeomUtils.DoubleEquals(metersConversionFactor, 1.0d))
            {
                XcMatrix unitsConvertMatrix = XcMatrix.CreateScale((float)metersConversionFactor);
                m *= unitsConvertMatrix;
            }
        }

        m *= doc.IfcDoc.CenteringTransformation;

        retGrid.TransformBy(m);


        return retGrid;
    }

    /// <summary>
    /// Returns null when the axis curve is not an IfcPolyline or has fewer than two points, and the
    /// caller skips such axes.
    /// </summary>
    public static XcGridLine BuildGridLine(IfcGridAxis ifcGridAxis)
    {
        XcGridLine retGridLine = null;

        if (ifcGridAxis.AxisCurve is IfcPolyline)
        {
            IfcPolyline ifcPolyLine = (ifcGridAxis.AxisCurve as IfcPolyline);
            if (ifcPolyLine.Points.Count > 1)
            {
                retGridLine = new XcGridLine();
                retGridLine.ID = ifcGridAxis.id;
                // Text orientation is fixed to +X right and -Y down whatever direction the line
                // runs.
                retGridLine.TextRight = XcVector3.UnitX;
                retGridLine.TextDown = -XcVector3.UnitY;
                retGridLine.Name = ifcGridAxis.AxisTag?.Value ?? "";

                foreach (var p in ifcPolyLine.Points)
                {
                    retGridLine.Points.Add(new XcVector3(
                        (float)(p.Coordinates[0].Value),
                        (float)(p.Coordinates[1].Value),
                        0f
                        ));
                }
            }
        }


        return retGridLine;
    }

}
