/*
 * Turns an XcTable into drawable geometry beside a leadered annotation. Setting Table subscribes
 * to the table's PropertyChanged, so any change to the table only flags NeedsRebuild. OnRebuild
 * then clears Geometry, lets the base rebuild, and calls BuildTable. BuildTable measures every
 * cell as an XcText3d and sizes columns and rows to fit. It then lays out a padded rectangle from
 * Position, moves the leader line's start to the nearest of eight border points, and adds the
 * borders, dividers and positioned texts to Geometry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DravoVia.Geometry
{
    public class XcTableAnnotation : XcLeaderedGeometry
    {
        #region Properties
        /// <summary>
        /// Backing field for Table; the setter keeps at most one PropertyChanged subscription, on
        /// whichever table is current.
        /// </summary>
        private XcTable table;
        public XcTable Table
        {
            get { return table; }
            set
            {
                // Detach from the previous table so its later edits no longer flag this annotation
                // for rebuild.
                if (table != null)
                {
                    table.PropertyChanged -= Table_PropertyChanged;
                }

                table = value;
                if (table != null)
                {
                    table.PropertyChanged += Table_PropertyChanged;
                }

                // Flagged even when the same table is assigned again.
                this.NeedsRebuild = true;
            }
        }
        #endregion

        #region Methods
        private void Table_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            NeedsRebuild = true;
        }

        /// <summary>
        /// With no table this returns before clearing, so the previous Geometry stays. BuildTable
        /// must run after base.OnRebuild, because it looks up the leader line in Geometry.
        /// </summary>
        protected override void OnRebuild()
        {
            if (table == null)
            {
                return;
            }

            this.Geometry.Clear();
            base.OnRebuild();

            BuildTable();
        }
        private void BuildTable()
        {
            if (table == null)
            {
                return;
            }


            // One list of measured texts per row, keyed 0, 1, 2… in row order; rows may hold
            // different cell counts.
            Dictionary<int, List<XcText3d>> textLists = new Dictionary<int, List<XcText3d>>();
            int rowIndex = 0;
            foreach (XcRow row in table.Rows)
            {
                textLists.Add(rowIndex, new List<XcText3d>());
                foreach (XcCell cell in row.Cells)
                {
                    textLists[rowIndex].Add(CreateText(cell.CellValue, $""));
                }
                rowIndex++;
            }

            // A column's width is the widest text in it across all rows, and a row's height is the
            // tallest text in that row. A column entry is created the first time any row reaches
            // that index.
            Dictionary<int, float> columnWidths = new Dictionary<int, float>();
            Dictionary<int, float> rowHeights = new Dictionary<int, float>();
            rowIndex = 0;
            foreach (List<XcText3d> textListRow in textLists.Values)
            {
                rowHeights.Add(rowIndex, 0);
                for (int columnIndex = 0; columnIndex < textListRow.Count; columnIndex++)
                {
                    float textWidth = textListRow[columnIndex].GetTextWidth();
                    float textHeight = textListRow[columnIndex].GetTextHeight();

                    if (!columnWidths.ContainsKey(columnIndex))
                    {
                        columnWidths.Add(columnIndex, 0);
                    }

                    if (columnWidths[columnIndex] < textWidth)
                    {
                        columnWidths[columnIndex] = textWidth;
                    }

                    if (rowHeights[rowIndex] < textHeight)
                    {
                        rowHeights[rowIndex] = textHeight;
                    }
                }
                rowIndex++;
            }

            // Padding scales with text size. With TextHeight 1 and multiplier 1, column widths 3
            // and 5 give tableWidth 3+5+2·1 = 10, and two rows of height 1 give tableHeight
            // 2+2·0.5 = 3.
            float additionalPadding = TextHeight * TextHeightMultiplier;
            float tableWidth = columnWidths.Sum(cw => cw.Value) + (additionalPadding * columnWidths.Count);
            float tableHeight = rowHeights.Sum(rh => rh.Value) + (rowHeights.Count * additionalPadding/2);
            // The "Top" points lie on the edge through Position. The rectangle extends tableWidth
            // along DirectionRight and tableHeight against DirectionDown, so the "Bottom" points
            // are offset by -DirectionDown·tableHeight.
            XcVector3 tableTopLeft = this.Position;
            XcVector3 tableBottomLeft = tableTopLeft - (this.DirectionDown * tableHeight);
            XcVector3 tableBottomRight = tableBottomLeft + (this.DirectionRight * tableWidth);
            XcVector3 tableTopRight = tableBottomRight + (this.DirectionDown * tableHeight);
            XcVector3 tableTopCenter = tableTopLeft + DirectionRight * tableWidth / 2;
            XcVector3 tableBottomCenter = tableBottomLeft + DirectionRight * tableWidth / 2;
            XcVector3 tableCenterRight = tableTopRight - DirectionDown * tableHeight / 2;
            XcVector3 tableCenterLeft = tableTopLeft - DirectionDown * tableHeight / 2;

            // Find the leader line and get closest corner to the leader line
            Dictionary<float, XcVector3> corners = new Dictionary<float, XcVector3>();
            // Keys are distances, so two points at equal distance overwrite each other and the
            // later one is kept. The smallest key then yields the nearest corner or edge midpoint.
            corners[GeomUtils.Distance(this.LeaderPosition, tableTopLeft)] = tableTopLeft;
            corners[GeomUtils.Distance(this.LeaderPosition, tableBottomLeft)] = tableBottomLeft;
            corners[GeomUtils.Distance(this.LeaderPosition, tableTopRight)] = tableTopRight;
            corners[GeomUtils.Distance(this.LeaderPosition, tableBottomRight)] = tableBottomRight;
            corners[GeomUtils.Distance(this.LeaderPosition, tableTopCenter)] = tableTopCenter;
            corners[GeomUtils.Distance(this.LeaderPosition, tableBottomCenter)] = tableBottomCenter;
            corners[GeomUtils.Distance(this.LeaderPosition, tableCenterRight)] = tableCenterRight;
            corners[GeomUtils.Distance(this.LeaderPosition, tableCenterLeft)] = tableCenterLeft;

            float smallestDistance = corners.Keys.Min();

            // Found by tag among the geometry the base rebuild just added; if there is none, the
            // leader start is left unchanged.
            XcLine leaderLine = this.Geometry.FirstOrDefault(g => g is XcLine && g.Tag == "LeaderLine") as XcLine;
            if (leaderLine != null)
            {
                leaderLine.StartPoint = corners[smallestDistance];
            }


            // Create the table Geometry
            XcLines outerBorders = new XcLines();
            outerBorders.DrawColor = this.DrawColor;
            outerBorders.LineWidthMultiplier = 3;
            // Each edge is given as a pair of points, closing the loop back at tableTopLeft.
            outerBorders.Points.Add(tableTopLeft);
            outerBorders.Points.Add(tableBottomLeft);
            outerBorders.Points.Add(tableBottomLeft);
            outerBorders.Points.Add(tableBottomRight);
            outerBorders.Points.Add(tableBottomRight);
            outerBorders.Points.Add(tableTopRight);
            outerBorders.Points.Add(tableTopRight);
            outerBorders.Points.Add(tableTopLeft);

            XcLines tableDividers = new XcLines();
            tableDividers.DrawColor = this.DrawColor;
            tableDividers.LineWidthMultiplier = 3;
            // Divider i sits after the first i columns plus i paddings. Widths 3 and 5 with
            // padding 1 put the single divider at offset 4, running from the bottom edge back to
            // the top edge.
            for (int i = 1; i < columnWidths.Count; i++)
            {
                float columnOffset = 0;
                for (int j = i; j > 0; j--)
                {
                    columnOffset += columnWidths[j - 1] + additionalPadding;
                }
                XcVector3 dividerTop = tableBottomLeft + (DirectionRight * columnOffset);
                XcVector3 dividerBottom = dividerTop + (DirectionDown * tableHeight);
                tableDividers.Points.Add(dividerTop);
                tableDividers.Points.Add(dividerBottom);
            }
            // Row dividers are spaced a fixed 1.5·padding apart from the bottom edge toward
            // Position, one fewer than the row count; rowHeights does not affect their spacing.
            for (int i = 0; i < textLists.Count - 1; i++)
            {
                XcVector3 dividerLeft = tableBottomLeft + (DirectionDown * ((i + 1) * 1.5f * additionalPadding));
                XcVector3 dividerRight = dividerLeft + (DirectionRight * tableWidth);
                tableDividers.Points.Add(dividerLeft);
                tableDividers.Points.Add(dividerRight);
            }

            Dictionary<int, XcVector3> currentTextPositions = new Dictionary<int, XcVector3>();
            for (int i = 0; i < columnWidths.Count; i++)
            {
                // Every column starts half a padding in from its left divider and one padding
                // beyond the bottom edge, so that row steps along DirectionDown bring the text
                // back inside.
                XcVector3 baseCorner = this.Position + ((0.5f * additionalPadding)*DirectionRight) - (tableHeight * DirectionDown) - (additionalPadding * DirectionDown);
                for (int j = i; j > 0; j--)
                {
                    baseCorner += (columnWidths[j - 1] + additionalPadding) * DirectionRight;
                }
                currentTextPositions.Add(i, baseCorner);
            }

            bool isHeader = true;
            // Positions accumulate per column. The header steps 1.25·padding and later rows
            // 1.5·padding, so with padding 1 the rows land 0.25, 1.75 and 3.25 from the bottom
            // edge, each 0.25 past a row divider.
            for (rowIndex = 0; rowIndex < textLists.Count; rowIndex++)
            {
                for (int columnIndex = 0; columnIndex < textLists[rowIndex].Count; columnIndex++)
                {
                    XcVector3 textPosition = currentTextPositions[columnIndex];
                    if (isHeader)
                    {
                        textLists[rowIndex][columnIndex].Position = textPosition + (additionalPadding * 1.25f * DirectionDown);
                    }
                    else
                    {
                        textLists[rowIndex][columnIndex].Position = textPosition + (additionalPadding * 1.5f * DirectionDown);
                    }
                    
                    currentTextPositions[columnIndex] = textLists[rowIndex][columnIndex].Position;
                }
                isHeader = false;
            }

            // Lines go in before the texts, and the texts are added row by row in key order.
            this.Geometry.Add(outerBorders);
            this.Geometry.Add(tableDividers);
            foreach (List<XcText3d> textRow in textLists.Values)
            {
                this.Geometry.AddRange(textRow);
            }
        }
        /// <summary>
        /// Each cell text takes this annotation's height, multiplier, directions, colours and
        /// culling, with AdditionalHeight 0, so its measured width and height match the table's
        /// scale.
        /// </summary>
        private XcText3d CreateText(string text, string fontPath)
        {
            return new XcText3d(fontPath)
            {
                Text = text,
                IsMeasurement = false,
                TextHeight = this.TextHeight,
                DirectionRight = this.DirectionRight,
                DirectionDown = this.DirectionDown,
                DrawColor=this.DrawColor,
                HighlightColor=this.HighlightColor,
                FaceCulling = this.FaceCulling,
                AdditionalHeight=0,
                TextHeightMultiplier=TextHeightMultiplier
            };
        }
        #endregion
    }
}
