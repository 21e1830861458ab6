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
            get => bgg;
            set => bgg = value;
        }

        public bool IsRibbonEnabled
        {
            get => bgh;
            set
            {
                bgh = value;
                FirePropertyChanged(nameof(IsRibbonEnabled));
            }
        }

        public bool UseKeyBindings
        {
            get => bgm;
            set
            {
                bgm = value;
                FirePropertyChanged(nameof(UseKeyBindings));
            }
        }

        public ObservableCollection<string> RecentFilesCollection
        {
            get => bgz;
            set
            {
                bgz = value;
                FirePropertyChanged("RecentFilesCollection");
            }
        }

        public ObservableCollection<Control> DimensionMenuItems
        {
            get => bha;
            set
            {
                bha = value;
                FirePropertyChanged("DimensionMenuItems");
            }
        }

        public bool IsSingleFileInverse
        {
            get
            {
                if (bfs != null)
                {
                    if (!bgj && bfs.IsSingleFile && bge.bcd())
                    {
                        DisplayMessage("Locked");
                        bgj = true;
                    }

                    return !bfs.IsSingleFile;
                }

                return true;
            }
        }

        public bool ShowAxis
        {
            get => bgn.IsVisible;
            set => bgn.IsVisible = value;
        }

        public bool ShowNorth
        {
            get => bgo.IsVisible;
            set => bgo.IsVisible = value;
        }

        public bool ShowScale
        {
            get => bgp.IsVisible;
            set
            {
                bgp.IsVisible = value;
                if (value)
                {
                    bgp.Geometry.Add(new XcScale(bgp.CameraOverride, Scene.ActiveCamera)
                    {
                        Imperial = (bgx.UserSettings.SelectedMeasurementUnits == "en-US")
                    });
                }
                else
                {
                    bgp.Clear();
                }
            }
        }
    }
}
