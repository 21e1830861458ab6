using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Geometry;
using DravoVia.UI;
using System.Windows;
using System.Windows.Input;

namespace DravoVia
{
    /// <summary>
    /// A base class for input events
    /// </summary>
    public abstract class InputEventsBase : ViewModelBase
    {
        #region Type Specifics

        /// <summary>
        /// Returns if any touch event is currently occurring
        /// </summary>
        public bool IsTouchHappening { get { return _touchDevices.Count > 0; } }
        #endregion

        #region Fields
        /// <summary>
        /// The UI element
        /// </summary>
        FrameworkElement _uiElement;

        /// <summary>
        /// The mouse point
        /// </summary>
        Point _mDragStartPoint;

        /// <summary>
        /// The mouse point
        /// </summary>
        Point _mDragCurrentPoint;

        /// <summary>
        /// Determines if the input events are enabled
        /// </summary>
        bool _enabled;

        /// <summary>
        /// Determines the mouse down state
        /// </summary>
        bool _mMouseDown;

        /// <summary>
        /// Determines if the drag is active
        /// </summary>
        bool _mDragActive;

        /// <summary>
        /// Determines if event subscription is skipped, as during unit testing
        /// </summary>
        bool _quickPan;

        /// <summary>
        /// The mouse over hit
        /// </summary>
        HitInfo _mouseOverHit;

        /// <summary>
        /// Determines if touches are pannal or zoom
        /// </summary>
        bool _pinchTouch;

        int _clickCount;
        #endregion

        #region Touch Events Lists
        /// <summary>
        /// List of touc devices for touch events
        /// </summary>
        List<TouchDevice> _touchDevices = new List<TouchDevice>();

        /// <summary>
        /// The last touch points for the touch events
        /// </summary>
        List<Point> _lastTouchPoints = new List<Point>();

        /// <summary>
        /// Points of the touches relative to the control
        /// </summary>
        List<Point> _touchReferencePoints = new List<Point>();
        #endregion
        #region Constructor and Events
        public InputEventsBase()
        {
            if (MainWindowViewModel.Instance.IsUnitTesting)
            {
                _quickPan = true;
                return;
            }
            FrameworkElement temp = ((MainWindow)Application.Current.MainWindow).graphicsControl.Content as FrameworkElement;
            if (temp != null)
                _uiElement = temp;
            if (_uiElement == null)
            {
                throw new Exception("UI element cannot be null");
            }
        }
        #endregion

        /// <summary>
        /// Should be set by inheritor. Setting this property to true, subscribes to all the mouse/touch events.
        /// Setting this property to fasle ends all of the subscriptions on the control
        /// </summary>
        public bool InputEventsEnabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
                if (value == true)
                    SubscribeEvents();
                else
                    UnsubscribeEvents();
            }
        }

        #region Private Implementation
        /// <summary>
        /// Subscribes to the events to be handled by the input handler
        /// </summary>
        private void SubscribeEvents()
        {
            if (_quickPan)
                return;
            UnsubscribeEvents();
            _uiElement.MouseDown += new MouseButtonEventHandler(_uielement_MouseDown);
            _uiElement.MouseUp += new MouseButtonEventHandler(_uielement_MouseUp);
            _uiElement.MouseMove += new MouseEventHandler(_uielement_MouseMove);
            _uiElement.MouseWheel += new MouseWheelEventHandler(_uiElement_MouseWheel);
            _uiElement.TouchDown += new EventHandler<TouchEventArgs>(_uiElement_TouchDown);
            _uiElement.TouchUp += new EventHandler<TouchEventArgs>(_uiElement_TouchUp);
            _uiElement.TouchMove += new EventHandler<TouchEventArgs>(_uiElement_TouchMove);
        }

        /// <summary>
        /// Unsubscribes the events on the control 
        /// </summary>
        private void UnsubscribeEvents()
        {
            if (_quickPan)
                return;
            _uiElement.MouseDown -= new MouseButtonEventHandler(_uielement_MouseDown);
            _uiElement.MouseUp -= new MouseButtonEventHandler(_uielement_MouseUp);
            _uiElement.MouseMove -= new MouseEventHandler(_uielement_MouseMove);
            _uiElement.MouseWheel -= new MouseWheelEventHandler(_uiElement_MouseWheel);
            _uiElement.TouchDown -= new EventHandler<TouchEventArgs>(_uiElement_TouchDown);
            _uiElement.TouchUp -= new EventHandler<TouchEventArgs>(_uiElement_TouchUp);
            _uiElement.TouchMove -= new EventHandler<TouchEventArgs>(_uiElement_TouchMove);
        }
        #endregion

        #region Event routers to the virtual functions

        /// <summary>
        /// Invoked when the mouse button is pressed and let go before a drag has started
        /// </summary>
        /// <param name="x">The X coordinate in control space of the up</param>
        /// <param name="y">The Y coordinate in control space of the up</param>
        /// <param name="changedButton">The button that was previously down and is now up</param>
        /// <param name="clickCount">The number of times the button was pressed</param>
        public virtual void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount) { }

        /// <summary>
        /// Invoked when the mouse wheel is spun
        /// </summary>
        /// <param name="x">The X coordinate in control space of the mouse location while spinning</param>
        /// <param name="y">The Y coordinate in control space of the mouse location while spinning</param>
        /// <param name="delta">The amount of spinning distance</param>
        public virtual void OnMouseWheel(int x, int y, int delta) { }

        /// <summary>
        /// Invoked when the mouse position is moved
        /// </summary>
        /// <param name="x">The X coordinate in control space of the mouse location</param>
        /// <param name="y">The Y coordinate in control space of the mouse location</param>
        /// <param name="delta">The change in the mouse location from the last invocation</param>
        /// <param name="left">The state of the left mouse button</param>
        /// <param name="right">The state of the right mouse button</param>
        /// <param name="middle">The state of the middle mouse button</param>
        /// <param name="isTouchEvent">If this mouse event is happening during a touch event</param>
        public virtual void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent) { }

        /// <summary>
        /// Invoked when the mouse position is moved far enough with the mouse button held down.
        /// </summary>
        /// <param name="x">The X coordinate of the mouse location when the drag threshold was passed</param>
        /// <param name="y">The Y coordinate of the mouse location when the drag threshold was passed</param>
        /// <param name="changedButton">The button that was originally pressed for the drag</param>
        /// <param name="mouseOverHit">The original hit that was taken while the mouse was pressed</param>
        public virtual void OnDragStart(int x, int y, MouseButton changedButton, HitInfo mouseOverHit) { }

        /// <summary>
        /// Invoked when the mouse button is let go after a dragging operation
        /// </summary>
        /// <param name="x">The X coordinate of the mouse at the opration end</param>
        /// <param name="y">The Y coordinate of the mouse at the operation end</param>
        /// <param name="changedButton">The button that was going down for the drag operation</param>
        public virtual void OnDragEnd(int x, int y, MouseButton changedButton) { }

        /// <summary>
        /// Invoked when the two-finger touchscreen pinch-to-zoom or dragging function happens
        /// </summary>
        /// <param name="x">The average location of the two fingers</param>
        /// <param name="y">The average location of the two fingers</param>
        /// <param name="delta">The change between the two fingers in a pinch operation</param>
        /// <param name="touchPoints">The points of the touches after the operation</param>
        /// <param name="originalPoints">The points of the touches before the operation</param>
        public virtual void OnTouchPinch(int x, int y, double delta, IEnumerable<Point> touchPoints, IEnumerable<Point> originalPoints) { }

        /// <summary>
        /// Invoked when all fingers are let go on a touchscreen
        /// </summary>
        public virtual void OnTouchManipulationEnd() { }

        /// <summary>
        /// Raised when the mouse wheel is spun and invokes the virtual MouseWheel event
        /// </summary>
        /// <param name="sender">The event parameter</param>
        /// <param name="e">the event parameter</param>
        private void _uiElement_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            Point pos = e.GetPosition(_uiElement);
            OnMouseWheel((int)pos.X, (int)pos.Y, e.Delta);
        }

        /// <summary>
        /// Raised when the mouse is moved, minimally translated into a drag event if applicable
        /// </summary>
        /// <param name="sender">The event parameter</param>
        /// <param name="e">the event parameter</param>
        private void _uielement_MouseMove(object sender, MouseEventArgs e)
        {
            if (_pinchTouch)
                return;
            var pnt = e.GetPosition(_uiElement);
            Vector d1 = pnt - _mDragStartPoint;
            Vector d2 = pnt - _mDragCurrentPoint;
            _mDragCurrentPoint = pnt;
            if (!_mDragActive && d1.Length > SystemParameters.MinimumHorizontalDragDistance && _mMouseDown)
            {
                _mDragActive = true;
                MouseButton pushed = MouseButton.Left;
                if (e.LeftButton == MouseButtonState.Pressed)
                    pushed = MouseButton.Left;
                else if (e.RightButton == MouseButtonState.Pressed)
                    pushed = MouseButton.Right;
                else if (e.MiddleButton == MouseButtonState.Pressed)
                    pushed = MouseButton.Middle;
                OnDragStart((int)pnt.X, (int)pnt.Y, pushed, _mouseOverHit);
            }
            bool isTouchevent = e.StylusDevice != null;
            OnMouseMove((int)pnt.X, (int)pnt.Y, new XcVector3((float)d2.X, (float)d2.Y, 0), e.LeftButton, e.RightButton, e.MiddleButton, isTouchevent);
        }

        /// <summary>
        /// Raised when the mouse up event happens
        /// </summary>
        /// <param name="sender">The event parameter</param>
        /// <param name="e">the event parameter</param>
        private void _uielement_MouseUp(object sender, MouseButtonEventArgs e)
        {
            _mMouseDown = false;
            _uiElement.ReleaseMouseCapture();
            var pnt = e.GetPosition(_uiElement);
            if (!_mDragActive)
            {
                OnMouseClick((int)pnt.X, (int)pnt.Y, e.ChangedButton, _clickCount);
                return;
            }
            _mDragActive = false;
            OnDragEnd((int)pnt.X, (int)pnt.Y, e.ChangedButton);
        }

        /// <summary>
        /// Raised when the mouse down event happens
        /// </summary>
        /// <param name="sender">The event parameter</param>
        /// <param name="e">the event parameter</param>
        void _uielement_MouseDown(object sender, MouseButtonEventArgs e)
        {
            _clickCount = e.ClickCount;
            _mMouseDown = true;
            _mouseOverHit = MainWindowViewModel.Instance.ViewManager.MouseOverHit;
            _mDragStartPoint = e.GetPosition(_uiElement);
            _mDragCurrentPoint = _mDragStartPoint;
            _uiElement.CaptureMouse();
        }

        /// <summary>
        /// Raised when a touch moves, translated into a pinch event while two touches are active
        /// </summary>
        /// <param name="sender">The event parameter</param>
        /// <param name="e">the event parameter</param>
        void _uiElement_TouchMove(object sender, TouchEventArgs e)
        {
            if (_touchDevices.Count == 2 && e.TouchDevice == _touchDevices[0])
            {
                Point[] pFirstTouchPoints = new Point[_touchDevices.Count];

                for (int i = 0; i < _touchDevices.Count; ++i)
                {
                    pFirstTouchPoints[i] = _touchDevices[i].GetTouchPoint(_uiElement).Position;
                }

                if (_touchReferencePoints.Count == 0)
                {
                    _touchReferencePoints.AddRange(pFirstTouchPoints);
                }

                if (_lastTouchPoints.Count > 0)
                {
                    Point pTouchCenter = new Point();
                    foreach (var pp in pFirstTouchPoints)
                    {
                        pTouchCenter.X += pp.X;
                        pTouchCenter.Y += pp.Y;
                    }
                    pTouchCenter.X /= _touchDevices.Count;
                    pTouchCenter.Y /= _touchDevices.Count;

                    double[] distances = new double[_touchDevices.Count];
                    for (int i = 0; i < _touchDevices.Count; ++i)
                    {
                        Point pVal = new Point(_lastTouchPoints[i].X - pFirstTouchPoints[i].X, _lastTouchPoints[i].Y - pFirstTouchPoints[i].Y);
                        distances[i] = Math.Sqrt(pVal.X * pVal.X + pVal.Y * pVal.Y);
                    }

                    OnTouchPinch((int)pTouchCenter.X, (int)pTouchCenter.Y, distances.Max(), pFirstTouchPoints, _touchReferencePoints);


                }

                _lastTouchPoints.Clear();
                GeomUtils.ForEach(pFirstTouchPoints, x => _lastTouchPoints.Add(x));
            }
        }

        /// <summary>
        /// Raised when a touch up event happens
        /// </summary>
        /// <param name="sender">The event parameter</param>
        /// <param name="e">the event parameter</param>
        void _uiElement_TouchUp(object sender, TouchEventArgs e)
        {
            _touchDevices.Remove(e.TouchDevice);
            _uiElement.ReleaseTouchCapture(e.TouchDevice);

            if (_touchDevices.Count == 0)
            {
                _pinchTouch = false;
                _touchReferencePoints.Clear();
                _lastTouchPoints.Clear();
                OnTouchManipulationEnd();
            }
        }

        /// <summary>
        /// Raised when a touch down event happens
        /// </summary>
        /// <param name="sender">The event parameter</param>
        /// <param name="e">the event parameter</param>
        void _uiElement_TouchDown(object sender, TouchEventArgs e)
        {
            _touchDevices.Add(e.TouchDevice);
            _uiElement.CaptureTouch(e.TouchDevice);
            if (_touchDevices.Count > 1)
            {
                _pinchTouch = true;
            }
        }
        #endregion
    }
}
