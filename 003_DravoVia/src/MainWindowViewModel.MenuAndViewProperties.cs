/*
 * Holds the main window's bindable state for the ribbon, key bindings, recent files, dimension
 * menu items and scene overlays. Most setters store into a backing field and then raise a change
 * notification. The three Show properties read and write the IsVisible flag of scene layers
 * directly, so their state lives in those layers. IsSingleFileInverse is computed from the active
 * document on each read.
 */
using System.Collections.ObjectModel;
using System.Windows.Controls;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;
using DravoVia.UI;

namespace DravoVia
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        public int PreviousRibbonTabIndex
        {
            get => PreviousRibbonTabIndex_;
            set => PreviousRibbonTabIndex_ = value;
        }

        public bool IsRibbonEnabled
        {
            get => IsRibbonEnabled_;
            set
            {
                IsRibbonEnabled_ = value;
                FirePropertyChanged(nameof(IsRibbonEnabled));
            }
        }

        public bool UseKeyBindings
        {
            get => UseKeyBindings_;
            set
            {
                UseKeyBindings_ = value;
                FirePropertyChanged(nameof(UseKeyBindings));
            }
        }

        public ObservableCollection<string> RecentFilesCollection
        {
            get => _recentIFCs;
            set
            {
                _recentIFCs = value;
                FirePropertyChanged("RecentFilesCollection");
            }
        }

        public ObservableCollection<Control> DimensionMenuItems
        {
            get => DimensionMenuItems_;
            set
            {
                DimensionMenuItems_ = value;
                FirePropertyChanged("DimensionMenuItems");
            }
        }

        /// <summary>
        /// Reading this can show the "Locked" message, but only when the document is single-file
        /// and a license is active; Flag_ limits it to one showing while it stays true. With no
        /// active document this returns true.
        /// </summary>
        public bool IsSingleFileInverse
        {
            get
            {
                if (ActiveDoc_ != null)
                {
                    if (!Flag_ && ActiveDoc_.IsSingleFile && LicenseManager_.HasActiveLicense())
                    {
                        DisplayMessage("Locked");
                        Flag_ = true;
                    }

                    return !ActiveDoc_.IsSingleFile;
                }

                return true;
            }
        }

        public bool ShowAxis
        {
            get => _scaleLayer.IsVisible;
            set => _scaleLayer.IsVisible = value;
        }

        public bool ShowNorth
        {
            get => _axesLayer.IsVisible;
            set => _axesLayer.IsVisible = value;
        }

        public bool ShowScale
        {
            get => _hudTextLayer.IsVisible;
            set
            {
                _hudTextLayer.IsVisible = value;
                // Turning on adds a new XcScale tied to the layer's camera override and the active
                // camera, imperial when the units setting is "en-US". Turning off clears all
                // geometry from the layer.
                if (value)
                {
                    _hudTextLayer.Geometry.Add(new XcScale(_hudTextLayer.CameraOverride, Scene.ActiveCamera)
                    {
                        Imperial = (Settings_.UserSettings.SelectedMeasurementUnits == "en-US")
                    });
                }
                else
                {
                    _hudTextLayer.Clear();
                }
            }
        }
    }
}
