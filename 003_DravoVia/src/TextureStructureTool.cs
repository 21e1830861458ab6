/*
 * Runs a texturing tool that lets the user pick image textures and map them onto model meshes in
 * the active document. Each of three slots (exterior, interior, mark) holds an index, a file path
 * and a width/height pair; OpenSelectedTexture fills the path and size from a fixed table or a
 * file dialog whenever an index changes. ApplyTextures first strips textures from steel and
 * concrete meshes. It then maps the exterior or interior image onto them on a background task
 * while reporting progress. A left click in mark mode maps the mark image onto the clicked piece
 * and all pieces sharing its mark number, and ClearTextures strips every textured mesh.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class TextureStructureTool : ToolBase
    {
        /// <summary>
        /// Index into Textures for the exterior slot; 0 selects the first table entry, and -1 means
        /// a file dialog was cancelled.
        /// </summary>
        private int _selectedExteriorTexture;
        /// <summary>
        /// Starts at 3 so the interior slot begins on the table entry whose size is 5 by 5,
        /// matching the interior width and height defaults below.
        /// </summary>
        private int _interiorTexture = 3;
        private int _selectedMarkTexture;
        /// <summary>
        /// File paths stay null until OpenSelectedTexture assigns them. Code that reads a texture
        /// checks these for null or empty, or reads them directly with File.ReadAllBytes.
        /// </summary>
        private string _selectedExteriorTextureFilePath;
        private string _selectedInteriorTextureFilePath;
        private string _selectedMarkTextureFilePath;

        /// <summary>
        /// These defaults equal the sizes OpenSelectedTexture assigns for indices 0 and 3. For
        /// example, exterior 1.671885 by 1.004419 matches entry 0, so the values agree before any
        /// change.
        /// </summary>
        private float _selectedExteriorTextureWidth = 1.671885f;
        private float _selectedExteriorTextureHeight = 1.004419f ;
        private float _selectedInteriorTextureWidth = 5.0f;
        private float _selectedInteriorTextureHeight = 5.0f;
        private float _selectedMarkTextureWidth = 1.671885f ;
        private float _selectedMarkTextureHeight = 1.004419f;
        /// <summary>
        /// Turns click-to-apply mode on or off. OnMouseClick does nothing unless this is true.
        /// </summary>
        private bool _isApplyingTextures;

        public Command ApplyTextureCommand { get; set; }
        public Command ClearTextureCommand { get; set; }

        /// <summary>
        /// A new array is built on each read; positions 0 to 6 are the indices OpenSelectedTexture
        /// switches on, with position 6 opening a file dialog.
        /// </summary>
        public string[] Textures { get => new[] { "Acitü Soğan Saç", "Font 1" ,"KesitlerSoldan01", 
            "KesitlerSoldan02", "KesitlerUstten01", "KesitlerUstten02", "Diğer"}; }

        public int SelectedExteriorTexture
        {
            get => _selectedExteriorTexture;
            // The equality guard keeps a repeat of the same index from reloading the texture,
            // which for index 6 would open the file dialog again.
            set
            {
                if (value == _selectedExteriorTexture)
                    return;

                _selectedExteriorTexture = value;

                // Passing the backing fields by ref lets OpenSelectedTexture overwrite the size
                // and path, and also reset the index to -1 if the dialog is cancelled. Width and
                // height are therefore re-announced after it returns.
                OpenSelectedTexture(ref _selectedExteriorTexture, ref _selectedExteriorTextureWidth, 
                    ref _selectedExteriorTextureHeight, ref _selectedExteriorTextureFilePath);

                FirePropertyChanged(nameof(SelectedExteriorTexture));
                FirePropertyChanged(nameof(ExteriorWidth));
                FirePropertyChanged(nameof(ExteriorHeight));
            }
        }
        /// <summary>
        /// Same pattern as the exterior slot, but the file and size feed the concrete-entity branch
        /// of ApplyTextures.
        /// </summary>
        public int SelectedInteriorTexture
        {
            get => _interiorTexture;
            set
            {
                if (value == _interiorTexture)
                    return;

                _interiorTexture = value;

                OpenSelectedTexture(ref _interiorTexture, ref _selectedInteriorTextureWidth,
                    ref _selectedInteriorTextureHeight, ref _selectedInteriorTextureFilePath);

                FirePropertyChanged(nameof(SelectedInteriorTexture));
                FirePropertyChanged(nameof(InteriorWidth));
                FirePropertyChanged(nameof(InteriorHeight));
            }
        }
        /// <summary>
        /// Chooses the texture that OnMouseClick stamps onto clicked pieces; an empty path disables
        /// the click handler.
        /// </summary>
        public int MarkNumberTexture
        {
            get => _selectedMarkTexture;
            set
            {
                if (value == _selectedMarkTexture)
                    return;

                _selectedMarkTexture = value;

                OpenSelectedTexture(ref _selectedMarkTexture, ref _selectedMarkTextureWidth,
                    ref _selectedMarkTextureHeight, ref _selectedMarkTextureFilePath);

                FirePropertyChanged(nameof(MarkNumberTexture));
                FirePropertyChanged(nameof(MarkNumberWidth));
                FirePropertyChanged(nameof(MarkNumberHeight));
            }

        }

        /// <summary>
        /// Width and height can be edited by hand after a texture is chosen. They are read only
        /// when a texture is mapped, so a new size affects the next apply, not meshes already
        /// textured.
        /// </summary>
        public float ExteriorWidth
        {
            get => _selectedExteriorTextureWidth;
            set
            {
                if (value.Equals(_selectedExteriorTextureWidth))
                    return;

                _selectedExteriorTextureWidth = value;
                FirePropertyChanged(nameof(ExteriorWidth));
            }
        }
        public float ExteriorHeight
        {
            get => _selectedExteriorTextureHeight;
            set
            {
                if (value.Equals(_selectedExteriorTextureHeight))
                    return;

                _selectedExteriorTextureHeight = value;
                FirePropertyChanged(nameof(ExteriorHeight));
            }
        }

        public float InteriorWidth
        {
            get => _selectedInteriorTextureWidth;
            set
            {
                if (value.Equals(_selectedInteriorTextureWidth))
                    return;

                _selectedInteriorTextureWidth = value;
                FirePropertyChanged(nameof(InteriorWidth));
            }
        }
        public float InteriorHeight
        {
            get => _selectedInteriorTextureHeight;
            set
            {
                if (value.Equals(_selectedInteriorTextureHeight))
                    return;

                _selectedInteriorTextureHeight = value;
                FirePropertyChanged(nameof(InteriorHeight));
            }
        }
        public float MarkNumberWidth
        {
            get => _selectedMarkTextureWidth;
            set
            {
                if (value.Equals(_selectedMarkTextureWidth))
                    return;

                _selectedMarkTextureWidth = value;
                FirePropertyChanged(nameof(MarkNumberWidth));
            }
        }
        public float MarkNumberHeight
        {
            get => _selectedMarkTextureHeight;
            set
            {
                if (value.Equals(_selectedMarkTextureHeight))
                    return;

                _selectedMarkTextureHeight = value;
                FirePropertyChanged(nameof(MarkNumberHeight));
            }
        }

        /// <summary>
        /// No equality check here, so every assignment raises a change notification, even when the
        /// value is the same.
        /// </summary>
        public bool IsApplyingMarkTextures
        {
            get => _isApplyingTextures;
            set
            {
                _isApplyingTextures = value;
                FirePropertyChanged(nameof(IsApplyingMarkTextures));
            }
        }

        public TextureStructureTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.CS, eDocType.XIS, eTreeStyle.Texturing,
            nameof(MarkNumberHeight), eCommandLocation.Visualization, eCyteRelRequirements.None)
        {
            // Buttons bound to these commands run ApplyTextures and ClearTextures on the calling
            // thread.
            ApplyTextureCommand = Command.CreateNew(ApplyTextures, "Apply");
            ClearTextureCommand = Command.CreateNew(ClearTextures, "Clear");

            // Loads the starting entry for each slot so the paths are set before any button is
            // pressed. With defaults 0, 3 and 0, none of these calls reaches the file dialog.
            OpenSelectedTexture(ref _selectedExteriorTexture, ref _selectedExteriorTextureWidth,
                    ref _selectedExteriorTextureHeight, ref _selectedExteriorTextureFilePath);

            OpenSelectedTexture(ref _interiorTexture, ref _selectedInteriorTextureWidth,
                    ref _selectedInteriorTextureHeight, ref _selectedInteriorTextureFilePath);

            OpenSelectedTexture(ref _selectedMarkTexture, ref _selectedMarkTextureWidth,
                    ref _selectedMarkTextureHeight, ref _selectedMarkTextureFilePath);

            FirePropertyChanged(nameof(SelectedExteriorTexture));
            FirePropertyChanged(nameof(ExteriorWidth));
            FirePropertyChanged(nameof(ExteriorHeight));
            FirePropertyChanged(nameof(MarkNumberTexture));
            FirePropertyChanged(nameof(MarkNumberWidth));
            FirePropertyChanged(nameof(MarkNumberHeight));
        }

        protected override void OnStart()
        {
            // Tree show/hide handling stays suppressed while the tool is open. OnClose turns it
            // back on.
            _mainVM.ViewManager.SuppressShowHideTreeItems = true;
            var view = new TexturingWindow(_mainVM);
            GraphicsOptionsManager.ApplyTheme(view);

            // Setting the DataContext to the tool lets the window bind to the texture lists, sizes
            // and commands.
            view.DataContext = this;

            this.Window = view;
        }
        protected override void OnClose()
        {
            _mainVM.ViewManager.SuppressShowHideTreeItems = false;
        }

        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            // Only a left click in mark mode with a mark file chosen does anything. Clicks on
            // empty space or on geometry that is not an XcModel are ignored.
            if (IsApplyingMarkTextures && changedButton == MouseButton.Left && !String.IsNullOrEmpty(_selectedMarkTextureFilePath))
            {
                if (_mainVM.ViewManager.MouseOverHit != null && _mainVM.ViewManager.MouseOverHit.Geometry is XcModel targetPieceModel)
                {
                    // The hit model carries only an entity id, so the full entity is fetched from
                    // the document tree to get its mark number.
                    var pieceEntity = _mainVM.ActiveDoc.GetEntity(targetPieceModel.EntityId, _mainVM.ActiveDoc.GetTree());

                    List<XcEntity> parts = new List<XcEntity> { pieceEntity };
                    // Resimlerin apply edileceği array

                    var textureMapBytes = File.ReadAllBytes(_selectedMarkTextureFilePath);

                    var allEntities = _mainVM.ActiveDoc.GetTree().GetFlatTreeItems();

                    // Pieces are grouped by mark number so that every copy of a marked piece gets
                    // the same texture. The value "Millitem" and empty marks opt out, which leaves
                    // only the clicked piece in the list.
                    if (pieceEntity.MarkNumber != "Millitem" && !String.IsNullOrEmpty(pieceEntity.MarkNumber))
                    {
                        parts.AddRange(allEntities.Where(a => a.MarkNumber == pieceEntity.MarkNumber));
                    }

                    Dictionary<int, int> textureIdsNumbers = new Dictionary<int, int>();
                    foreach (var entity in allEntities)
                    {
                        if (entity.Geometry is XcModel entityModel)
                        {
                            foreach (var mesh in entityModel.Meshes)
                            {
                                if (mesh.MeshData.TextureId != -1)
                                {
                                    if (textureIdsNumbers.ContainsKey(mesh.MeshData.TextureId))
                                        textureIdsNumbers[mesh.MeshData.TextureId]++;
                                    else
                                        textureIdsNumbers.Add(mesh.MeshData.TextureId, 1);
                                }
                            }
                        }
                    }

                    foreach (var part in parts)
                    {
                        if (part.Geometry is XcModel geomModel)
                        {
                            foreach (var mesh in geomModel.Meshes)
                            {
                                // Meshes that already have texture coordinates have their graphics
                                // texture released before the new image is mapped over them.
                                if (mesh.MeshData.TextureCoords?.Length > 0)
                                    _mainVM.Graphics.DisposeTexture(mesh.MeshData);

                                // MapTexture takes height before width; the mark slot's current
                                // size is read at click time.
                                mesh.MeshData.MapTexture(textureMapBytes, _selectedMarkTextureHeight, _selectedMarkTextureWidth);
                            }
                        }
                    }

                    // Redraws the scene so the newly mapped meshes show at once.
                    _mainVM.Refresh();
                }
            }

        }

        /// <summary>
        /// Turns a table index into an image path and a default size, writing the results through
        /// the ref arguments.
        /// </summary>
        private void OpenSelectedTexture(ref int textureId, ref float width, ref float height, ref string path)
        {
            // Fixed textures are looked up in a Textures folder beside the running assembly,
            // joined with a backslash.
            string filename = Assembly.GetExecutingAssembly().Location;
            filename = Path.GetDirectoryName(filename);

            switch (textureId)
            {
                // Index -1 leaves the path, size and index unchanged, so the slot keeps whatever
                // it last loaded. Indices outside -1 to 6 match no case and also change nothing.
                case -1:
                    return;

                // AcitüSoğanSaç
                case 0:
                    path = filename + @"\Textures\AcitüSoğanSaç.jpg";
                    width = 1.671885f;
                    height = 1.004419f;
                    break;

                    // FONT 1
                case 1:
                    path = filename + @"\Textures\FONT1.png";
                    width = 3f;
                    height = 3;
                    break;

                    // UST4
                case 2:
                    path = filename + @"\Textures\UST4.png";
                    width = 3f;
                    height = 3f;
                    break;

                //KESIT_10_-_Copy
                case 3:
                    path = filename + @"\Textures\KESIT_10_-_Copy.jpg";
                    width = 5f;
                    height = 5f;
                    break;

                //KesitlerSoldan01
                case 4:
                    path = filename + @"\Textures\KesitlerSoldan01.png";
                    width = 4f;
                    height = 4f;
                    break;

                //KesitlerUstten01
                case 5:
                    path = filename + @"\Textures\KesitlerUstten01.png";
                    width = 4f;
                    height = 4f;
                    break;

                // Index 6 asks the user for a png, jpg or bmp file and gives it a 1 by 1 size.
                case 6:
                    var openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = "Image files (*.png;*.jpg;*.bmp;)|*.png;*.jpg;*.bmp";

                    // ShowDialog returns a nullable bool, so comparing with true treats both false
                    // and null as a cancel.
                    if (openFileDialog.ShowDialog() == true)
                    {
                        path = openFileDialog.FileName;
                        width = 1.0f;
                        height = 1.0f;
                    }
                    else
                    {
                        // On cancel the index is reset to -1 through the ref argument. The
                        // property then reads -1 while the path and size from the earlier choice
                        // stay in place.
                        textureId = -1;
                        return;
                    }
                    break;
            }

        }

        /// <summary>
        /// Runs only when an exterior file is set. The first loop counts the meshes to be textured
        /// and releases their old textures, and the second loop maps the new images.
        /// </summary>
        private async void ApplyTextures()
        {
            if(!String.IsNullOrEmpty(_selectedExteriorTextureFilePath))
            {
                double sumOfMeshes = 0;
                foreach (var entity in _mainVM.ActiveDoc.GetTree().GetFlatTreeItems(true))
                {
                    // Steel and concrete element types take this branch and get the exterior
                    // image. Other entities that XcUtils.IsConcreteEntity accepts fall to the else
                    // branch and get the interior image.
                    if(entity.EntityType == eStWpcEEntityType.EET_STEEL_ELEMENT || entity.EntityType == eStWpcEEntityType.EET_CONCRETE_ELEMENT)
                    {
                        if (entity.Geometry is XcModel entityModel)
                        {
                            foreach (var mesh in entityModel.Meshes)
                            {
                                // sumOfMeshes becomes the denominator for the progress percentage.
                                // With 200 meshes, the 50th mapped mesh sets Progress to 50 / 200
                                // * 100 = 25.
                                sumOfMeshes++;

                                if (mesh.MeshData.TextureCoords?.Length > 0)
                                    _mainVM.Graphics.DisposeTexture(mesh.MeshData);
                            }
                        }
                    }
                    else if (XcUtils.IsConcreteEntity(entity))
                    {
                        if (entity.Geometry is XcModel entityModel)
                        {
                            foreach (var mesh in entityModel.Meshes)
                            {
                                sumOfMeshes++;

                                if (mesh.MeshData.TextureCoords?.Length > 0)
                                    _mainVM.Graphics.DisposeTexture(mesh.MeshData);
                            }
                        }
                    }
                }

                // The tool window is disabled and progress shown so the user cannot start another
                // apply or change settings while the background task runs.
                Window.IsEnabled = false;
                _mainVM.ProgressVisibility = Visibility.Visible;
                _mainVM.SetStatusMessage("Applying");

                double countMeshes = 0;

                // Both images are read once, up front, and the same bytes are reused for every
                // mesh in the loop.
                var stltextureMapBytes = File.ReadAllBytes(_selectedExteriorTextureFilePath);
                var concretetextureMapBytes = File.ReadAllBytes(_selectedInteriorTextureFilePath);

                // Redraws before the long step so the textures released above disappear from the
                // view.
                _mainVM.Refresh();

                // ApplyTexture takes a long time to calculate
                await Task.Factory.StartNew(() =>
                {
                    foreach (var entity in _mainVM.ActiveDoc.GetTree().GetFlatTreeItems(true))
                    {
                        if (entity.EntityType == eStWpcEEntityType.EET_STEEL_ELEMENT || entity.EntityType == eStWpcEEntityType.EET_CONCRETE_ELEMENT) // STEEL
                        {
                            if (entity.Geometry is XcModel entityModel)
                            {
                                foreach (var mesh in entityModel.Meshes)
                                {
                                    // Only meshes whose TextureCoords is null or empty are mapped
                                    // and counted toward progress.
                                    if (!(mesh.MeshData.TextureCoords?.Length > 0))
                                    {
                                        mesh.MeshData.MapTexture(stltextureMapBytes, _selectedExteriorTextureHeight, _selectedExteriorTextureWidth);
                                        _mainVM.Progress = ++countMeshes / sumOfMeshes * 100;
                                    }
                                }
                            }
                        }
                        else if (XcUtils.IsConcreteEntity(entity))
                        {
                            if (entity.Geometry is XcModel entityModel)
                            {
                                foreach (var mesh in entityModel.Meshes)
                                {
                                    if (!(mesh.MeshData.TextureCoords?.Length > 0))
                                    {
                                        // Concrete entities use the interior image and size, again
                                        // passing height before width.
                                        mesh.MeshData.MapTexture(concretetextureMapBytes, _selectedInteriorTextureHeight, _selectedInteriorTextureWidth);
                                        _mainVM.Progress = ++countMeshes / sumOfMeshes * 100;
                                    }
                                }
                            }
                        }
                    }
                });

                // After the task ends, the view is redrawn, the progress bar and status message
                // are reset, and the window is enabled again.
                _mainVM.Refresh();

                _mainVM.ProgressVisibility = Visibility.Collapsed;
                _mainVM.ClearStatusMessage();
                _mainVM.Progress = 0;

                Window.IsEnabled = true;
            }
        }
        /// <summary>
        /// Releases the texture of every mesh with texture coordinates across the whole tree,
        /// whatever its entity type, then redraws.
        /// </summary>
        private void ClearTextures()
        {
            foreach (var entity in _mainVM.ActiveDoc.GetTree().GetFlatTreeItems(true))
            {
                if (entity.Geometry is XcModel entityModel)
                {
                    foreach (var mesh in entityModel.Meshes)
                    {
                        if (mesh.MeshData.TextureCoords?.Length > 0)
                            _mainVM.Graphics.DisposeTexture(mesh.MeshData);
                    }
                }
            }

            _mainVM.Refresh();
        }
    }
}
