using System.Collections.Generic;
using System.Linq;
using DravoVia.Geometry;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DravoVia.Core
{
    /// <summary>
    /// An object that models a reference document. A reference document allows the user to use one project and load
    /// other projects, say for their architectural, for reference, then they can edit the model and save it.
    /// </summary>
    public class XcRefDoc : INotifyPropertyChanged
    {
        /// <summary>
        /// If the document is visible.
        /// </summary>
        public bool Visibility { get => visibility; set { visibility = value; FirePropertyChanged(nameof(Visibility)); } }

        /// <summary>
        /// Display of the file path.
        /// </summary>
        public string FilePathDisplay
        {
            get
            {
                if (Embedded)
                {
                    return "Embedded";
                }
                else
                {
                    return Filepath;
                }
            }
        }

        /// <summary>
        /// If the document is embedded in the project.
        /// </summary>
        public bool Embedded { get => embedded; set { embedded = value; FirePropertyChanged(nameof(Embedded)); FirePropertyChanged(nameof(FilePathDisplay)); } }

        /// <summary>
        /// If the file has its geometry loaded.
        /// </summary>
        public bool Loaded { get => isLoaded; set { isLoaded = value; FirePropertyChanged(nameof(Loaded)); } }
        /// <summary>
        /// Reference document name.
        /// </summary>
        public string Name { get => name; set { name = value; FirePropertyChanged(nameof(Name)); } }
        /// <summary>
        /// The document itself. See <see cref="XcDoc"/>.
        /// </summary>
        public XcDoc Document { get => _document; set { _document = value; FirePropertyChanged(nameof(Document)); } }
        /// <summary>
        /// Path to the reference document.
        /// </summary>
        public string Filepath { get => filepath; set { filepath = value; FirePropertyChanged(nameof(Filepath)); FirePropertyChanged(nameof(FilePathDisplay)); } }
        /// <summary>
        /// The document transform. See <see cref="XcMatrix"/>.
        /// </summary>
        public XcMatrix Transform { get => _transform; set { _transform = value; FirePropertyChanged(nameof(Transform)); } }

        #region Fields
        private bool visibility = true;
        private bool isLoaded;
        private string name = null!;
        private XcDoc _document = null!;
        private string filepath = null!;
        private XcMatrix _transform = new XcMatrix(new float[] { 1, 0, 0, 0 },
        new float[] { 0, 1, 0, 0 },
        new float[] { 0, 0, 1, 0 },
        new float[] { 0, 0, 0, 1 });
        private bool embedded = false;

        #endregion
        /// <summary>
        /// Constructor.
        /// </summary>
        public XcRefDoc()
        {
        }

        /// <summary>
        /// Fires when a property is changed.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Fires a property by name.
        /// </summary>
        /// <param name="prop">
        /// Name of the property to be fired.
        /// </param>
        public void FirePropertyChanged(string prop)
        {
            FirePropertyChanged(prop, this);
        }

        /// <summary>
        /// Fires a property by name and sender.
        /// </summary>
        /// <param name="prop">
        /// Name of the property to be fired.
        /// </param>
        /// <param name="sender">
        /// The thrower of the event.
        /// </param>
        public void FirePropertyChanged(string prop, object sender)
        {
            PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs(prop));
        }

        /// <summary>
        /// Method that transforms the document by a given matrix.
        /// </summary>
        /// <param name="transform">
        /// The transform to apply to the <see cref="XcDoc"/>.
        /// </param>
        public void TransformBy(XcMatrix transform)
        {
            if (Document == null) { return; }
            XcMatrix oldMatrix = Transform;
            XcMatrix inverse = oldMatrix.Inverted();

            Transform = transform;

            XcTree? tree = Document.Trees.FirstOrDefault(e => e.Style == eTreeStyle.Full);
            if (tree != null)
            {
                List<XcEntity> entities = tree.GetFlatTreeItems();
                foreach (XcEntity e in entities)
                {
                    XcModel? model = e.Geometry as XcModel;
                    if (model != null)
                    {
                        foreach (XcMesh mesh in model.Meshes)
                        {
                            XcGeometry geometry = mesh;
                            geometry.Transform *= inverse; // Remove original transformation
                            geometry.Transform *= transform; // Apply new transformation
                        }
                    }
                }
            }
        }
    }
}
