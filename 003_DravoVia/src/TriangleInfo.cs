using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Core;
using System.ComponentModel;
using DravoVia.Geometry;

namespace DravoVia
{
    public class TriangleInfoItem
    {
        public XcMeshData MeshData { get; set; }

        public List<XcEntity> Ents { get; set; }

        public TriangleInfoItem()
        {
            Ents = new List<XcEntity>();
        }

        /// <summary>
        /// Entity and ToString both read Ents[0], so an item must hold at least one entity before
        /// these are read, or the list indexer throws.
        /// </summary>
        public string Entity { get { return Ents[0].TreeName; } }

        public int Count { get { return Ents.Count; } }

        /// <summary>
        /// Every three vertices make one triangle, and integer division drops any remainder, so 36
        /// vertices give 12 triangles and 37 also give 12.
        /// </summary>
        public int Triangles { get { return MeshData.Vertices.Length / 3; } }

        /// <summary>
        /// Total triangles for all entities that reuse this mesh: with 12 triangles and 5 entities
        /// the result is 60.
        /// </summary>
        public int TrianglesSum { get { return (MeshData.Vertices.Length / 3) * Ents.Count; } }


        public override string ToString()
        {
            return $"Count: {Ents.Count}, Entity: {Ents[0].TreeName}, Triangles: {Triangles}, VertexBufferId: {MeshData.VertexBufferId}";
        }
    }

    public partial class TriangleInfoWindow : Window
    {
        public TriangleInfoWindow()
        {
            InitializeComponent();
            GraphicsOptionsManager.ApplyTheme(this);
            this.Closing += TriangleInfoWindow_Closing;

            dataGrid.SelectionChanged += DataGrid_SelectionChanged;
        }

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler can fire while the selection is being cleared, so a null item or an
            // index of -1 is skipped rather than scrolled to.
            if (dataGrid != null && dataGrid.SelectedItem != null && dataGrid.SelectedIndex >= 0)
            {
                dataGrid.ScrollIntoView(dataGrid.SelectedItem);
            }
        }

        private void TriangleInfoWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Owner = null;
        }

        private void dataGrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // Only string headers are matched; a column whose header is another type keeps its
            // default.
            if (e.Column.Header is string header)
            {
                switch (header)
                {
                    case "ShapeType":
                    case "ShapeSubType":
                        // Cancelling the event keeps the column out of the grid altogether.
                        e.Cancel = true;
                        break;
                    case "ColorString":
                        e.Column.Header = "Color Name";
                        break;
                    case "BlockName":
                        e.Column.Header = "Block Name";
                        break;
                    default: break;
                }
            }

        }

    }
}
