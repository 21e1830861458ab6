/*
 * Edits one annotation through its jig, which is the data context. Opening the window unlocks the
 * annotation's geometry. Closing it locks the geometry again only for table cells, leaves every
 * other outline type unlocked, and always ends the jig. The constructor hides grid rows by setting
 * their height to zero. An elevation jig loses the border and leader check rows and the border
 * combo, and any other jig loses the bottom header, combo and box rows and the top text row. The
 * swap button exchanges the text directions and refreshes the view.
 */
using System.Windows;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for AnnotationPropertiesWindow.xaml
    /// </summary>
    public partial class AnnotationPropertiesWindow : Window
    {
        XcEntity _annotation;
        AnnotationJig _annotationJig;
        MainWindowViewModel _mainVM;

        public AnnotationPropertiesWindow(MainWindowViewModel mainVM, XcEntity annotation, AnnotationJig annotationJig)
        {
            InitializeComponent();

            GraphicsOptionsManager.ApplyTheme(this);

            _annotation = annotation;
            _annotationJig = annotationJig;
            _mainVM = mainVM;
            DataContext = _annotationJig;
            // A null entity, or geometry that isn't an XcAnnotation, skips the unlock but still
            // opens the window.
            if (_annotation != null)
            {
                XcAnnotation geom = _annotation.Geometry as XcAnnotation;
                if (geom != null)
                {
                    geom.IsLocked = false;
                }
            }
            mainVM.SnapWindowLocation(this);

            this.Closed += (s, o) =>
            {
                if (_annotation != null)
                {
                    XcAnnotation geom = _annotation.Geometry as XcAnnotation;

                    if (geom != null)
                    {
                        if (geom.AnnotationOutlineType == eAnnotationOutlineType.TableCell)
                        {
                            geom.IsLocked = true;
                        }
                        else
                        {
                            geom.IsLocked = false;
                        }
                    }
                }
                _annotationJig.End();
            };

            // The early return keeps the elevation-only hiding below from also running for
            // non-elevation jigs.
            if (!annotationJig.IsElevation)
            {
                rowBotHeader.Height = new GridLength(0);
                rowBotCombo.Height = new GridLength(0);
                rowBotBox.Height = new GridLength(0);
                topTextRow.Height = new GridLength(0);
                return;
            }

            rowBorderCheck.Height = new GridLength(0);
            rowLeaderCheck.Height = new GridLength(0);
            BorderComboBox.Visibility = Visibility.Collapsed;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnReorient_Click(object sender, RoutedEventArgs e)
        {
            // Each click toggles reorientation mode on the jig, so a second click turns it off.
            _annotationJig.IsReorientating = !_annotationJig.IsReorientating;
        }

        private void btnSwap_Click(object sender, RoutedEventArgs e)
        {
            if (_annotation != null)
            {
                XcAnnotation geom = _annotation.Geometry as XcAnnotation;

                if (geom != null)
                {
                    // Both names refer to the same annotation object. The old directions are read
                    // before either is written, so the second assignment still sees the original
                    // right vector.
                    XcAnnotation geomS1 = geom;
                    XcAnnotation geomS2 = geom;

                    XcVector3 oldDown = -geom.DirectionDown;
                    XcVector3 oldRight = geom.DirectionRight;

                    // For example, Right (1,0,0) and Down (0,-1,0) become Right (0,1,0), the
                    // negated old Down, and Down (1,0,0), the old Right.
                    geomS1.DirectionRight = oldDown;
                    geomS2.DirectionDown = oldRight;

                    _mainVM.Refresh();
                }
            }
        }
    }
}
