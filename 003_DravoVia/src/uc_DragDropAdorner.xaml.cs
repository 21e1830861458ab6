/*
 * Draws an overlay on an element during drag and drop to show where a dragged item would land
 * relative to ItemBounds. Each property setter calls InvalidateVisual so that a change redraws at
 * once. OnRender draws nothing unless Show is true. The operation chooses the mark: a line on the
 * top or bottom edge, an outline around the item, or a small cross near its right edge.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using DravoVia.Core;

namespace DravoVia
{
    public class DragDropAdorner : Adorner
    {
        bool _Show = false;
        public bool Show
        {
            get { return _Show; }
            set 
            { 
                _Show = value;
                InvalidateVisual();
            }
        }

        eDragDropOperation _DragDropOperation;
        public eDragDropOperation DragDropOperation
        {
            get { return _DragDropOperation; }
            set 
            { 
                _DragDropOperation = value;
                InvalidateVisual();
            }
        }

        Rect mItemBounds;
        public Rect ItemBounds
        {
            get { return mItemBounds; }
            set { mItemBounds = value; InvalidateVisual(); }
        }

        Pen _RedPen = new Pen(new SolidColorBrush(Colors.Gray), 2);
        Pen _RedPenCenterMove = new Pen(new SolidColorBrush(Colors.IndianRed), 2);

        public DragDropAdorner(UIElement adornedElement) : base(adornedElement)
        {
            // Hit testing is turned off so the overlay never catches the mouse events that drive
            // the drag.
            IsHitTestVisible = false;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (_Show)
            {
                switch (_DragDropOperation)
                {
                    case eDragDropOperation.MoveBefore:
                        drawingContext.DrawLine(_RedPen, ItemBounds.TopLeft, ItemBounds.TopRight);
                        break;
                    case eDragDropOperation.MoveAfter:
                        drawingContext.DrawLine(_RedPen, ItemBounds.BottomLeft, ItemBounds.BottomRight);
                        break;
                    case eDragDropOperation.MoveIn:
                        drawingContext.DrawRectangle(null, _RedPen, ItemBounds);
                        break;
                    case eDragDropOperation.MoveCenter:
                        // The cross sits in a 10 by 10 box centred 30 units left of the right edge
                        // at mid height. For bounds at (0,0) sized 200 by 40, the centre is
                        // (170,20) and the box spans 165 to 175 across and 15 to 25 down.
                        double x = mItemBounds.TopRight.X - 30;
                        double y = mItemBounds.TopRight.Y + (this.ItemBounds.Height / 2.0);
                        Point topLeft1 = new Point(x - 5, y - 5);
                        Point topLeft2 = new Point(x + 5, y - 5);
                        Point botLeft1 = new Point(x - 5, y + 5);
                        Point botLeft2 = new Point(x + 5, y + 5);

                        Rect rect1 = new Rect(topLeft1, botLeft2);

                        // The box is filled and outlined with the system control colour so the red
                        // cross is drawn on a plain background.
                        Brush buttonFace = (SolidColorBrush)FindResource(SystemColors.ControlBrushKey);
                        Pen pen1 = new Pen(buttonFace, 2.0);
                        drawingContext.DrawRectangle(buttonFace, pen1, rect1);

                        drawingContext.DrawLine(_RedPenCenterMove, topLeft1, botLeft2);
                        drawingContext.DrawLine(_RedPenCenterMove, botLeft1, topLeft2);

                        break;
                }
            }
        }
    }
}
