/*
 * Lets the user place a shape with two screen points turned into world points at depth 0. The
 * first click, or moving with the left button pressed, sets the start point and the camera-aligned
 * axes. Mouse moves then carry the end point, and a second click or the end of a drag finishes.
 * Start saves and turns off panning and selection, and End restores them. Canceled starts true and
 * turns false only when a click or drag finishes the shape.
 */
using System.Windows.Input;
using DravoVia.Geometry;

namespace DravoVia
{
    #region

    #endregion

    public class ShapeJig : JigBase
    {
        private XcShapeBase shape;

        public bool SingleClickMode;

        public bool FirstClick;

        public bool Canceled;

        private bool isPanEnabledOld;

        private bool isSelectionEnabledOld;

        public XcShapeBase Shape
        {
            get => shape;
            set => shape = value;
        }

        public ShapeJig(MainWindowViewModel mainVM) : base(mainVM)
        {
            // With the depth buffer off, the shape is drawn over the model instead of being hidden
            // by it.
            Layer.IsDepthBufferEnabled = false;
        }

        public override void Start()
        {
            base.Start();

            Layer.Clear();
            FirstClick = false;
            _mainVM.SetCursor(Cursors.Cross);

            isPanEnabledOld = _mainVM.ViewManager.PanEnabled;
            _mainVM.ViewManager.PanEnabled = false;
            isSelectionEnabledOld = _mainVM.ViewManager.SelectionEnabled;
            _mainVM.ViewManager.SelectionEnabled = false;
            Canceled = true;
        }

        public override void End()
        {
            base.End();

            Layer.Clear();
            _mainVM.SetCursor(Cursors.Arrow);
            _mainVM.ViewManager.ManipulationEnabled = true;
            _mainVM.ViewManager.PanEnabled = isPanEnabledOld;
            _mainVM.ViewManager.SelectionEnabled = isSelectionEnabledOld;
        }

        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            // In single-click mode every click restarts the shape, so only OnDragEnd can finish
            // it.
            if (!FirstClick || SingleClickMode)
            {
                SetShapeProperties(x, y);
            }
            else
            {
                if (FirstClick)
                {
                    // A second click finishes only if start and end are more than 5 pixels apart
                    // on screen; at 3 pixels the click is ignored.
                    if ((_mainVM.Scene.ActiveCamera.WorldToScreenPoint(Shape.StartPoint) -
                        _mainVM.Scene.ActiveCamera.WorldToScreenPoint(Shape.EndPoint)).Length > 5)
                    {
                        Canceled = false;
                        End();
                    }
                }
            }
        }

        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right,
            MouseButtonState middle, bool isTouchEvent)
        {
            if (!FirstClick)
            {
                if (left == MouseButtonState.Pressed) SetShapeProperties(x, y);
            }
            else
            {
                // After the first click, the end point follows the cursor with no button pressed.
                var currentPoint = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(x, y, 0f);
                Shape.EndPoint = currentPoint;

                _mainVM.Refresh();
            }
        }

        public override void OnDragEnd(int x, int y, MouseButton changedButton)
        {
            // Any drag end finishes the shape, whatever its size.
            Canceled = false;
            End();
        }

        private void SetShapeProperties(int x, int y)
        {
            Layer.Geometry.Clear();
            Layer.Geometry.Add(Shape);

            var startPoint = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(x, y, 0);
            Shape.StartPoint = startPoint;

            // Down is the opposite of the view's up direction, and right is the camera's X axis in
            // world space, so the shape lines up with the screen.
            var down = _mainVM.Scene.ActiveCamera.GetViewUpDirection();
            down *= -1;
            var right = XcVector3.UnitX;
            right = XcVector3.TransformVector(right, _mainVM.Scene.ActiveCamera.Transform);
            Shape.DirectionDown = down;
            Shape.DirectionRight = right;
            Shape.IsVisible = true;

            // The end starts equal to the start, and manipulation stays off until End turns it
            // back on.
            Shape.EndPoint = Shape.StartPoint;

            FirstClick = true;
            _mainVM.ViewManager.ManipulationEnabled = false;
        }
    }
}
