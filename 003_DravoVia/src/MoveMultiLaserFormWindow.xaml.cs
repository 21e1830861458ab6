/*
 * Hosts a MovePieceControl built for one entity and its geometry, and passes that control's
 * TransformChanged event on to the window's own subscribers. Apply asks the projection manager to
 * apply its offset, and the point-to-point button switches the laser manager into that moving
 * mode. AddTranslation turns a metric translation into feet and inches and subtracts it from the
 * control's fields.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DravoVia.Geometry;
using DravoVia.UI;
using DravoVia.Core;
using System.Windows.Threading;
using DravoVia.API;

namespace DravoVia
{
    /// <summary>
    /// Interaction logic for MoveMultiLaserFormWindow.xaml
    /// </summary>
    public partial class MoveMultiLaserFormWindow : Window
    {
        private readonly MainWindowViewModel _mainVM;
        public event EventHandler TransformChanged;
        private MovePieceControl _moveControl;
        public MoveMultiLaserFormWindow(XcEntity ent, List<XcGeometry> geometry, MainWindowViewModel mainVM)
        {
            InitializeComponent();
            _mainVM = mainVM;
            GraphicsOptionsManager.ApplyTheme(this);

            var moveControl = new MovePieceControl(ent, geometry, _mainVM);
            moveControl.TransformChanged += MoveControl_TransformChanged;
            // Kept so AddTranslation can reach the control's feet and inch fields.
            _moveControl = moveControl;
            moveObjContainer.Child = moveControl;

            Owner = Application.Current.MainWindow;
            DataContext = mainVM;
        }

        private void MoveControl_TransformChanged(object sender, EventArgs e)
        {
            // Forwards with the control, not this window, as sender.
            TransformChanged?.Invoke(sender, e);
        }

        private void BtnApply_Click(object sender, RoutedEventArgs e)
        {
            _mainVM.ProjectionManager.ApplyOffset();
        }

        private void BtnPointToPoint_Click(object sender, RoutedEventArgs e)
        {
            _mainVM.LaserManager.EnablePointToPointMoving();
        }

        public void AddTranslation(XcVector3 translation)
        {
            // Each component is converted from meters to feet.
            translation = new XcVector3(GeomUtils.MetersToFeet(translation.X), GeomUtils.MetersToFeet(translation.Y), GeomUtils.MetersToFeet(translation.Z));

            // The part after the decimal point, times 12, gives inches: 1.25 ft keeps 0.25 × 12 =
            // 3 in here. For -1.25 ft this is -3 in, so the subtraction below adds.
            var wholePart = new XcVector3((float)(translation.X - Math.Truncate(translation.X)) * 12,
                (float)(translation.Y - Math.Truncate(translation.Y)) * 12,
                (float)(translation.Z - Math.Truncate(translation.Z)) * 12);

            // The (int) cast cuts toward zero like Math.Truncate, so the feet taken here and the
            // inches taken below add up to the full value: 1.25 ft takes 1 ft and 3 in.
            _moveControl.headerFt.Value -= (int)translation.X;
            _moveControl.sideFt.Value -= (int)translation.Y;
            _moveControl.zFt.Value -= (int)translation.Z;

            _moveControl.headerInch.Value -= wholePart.X;
            _moveControl.sideInch.Value -= wholePart.Y;
            _moveControl.zInch.Value -= wholePart.Z;
        }
    }
}
