using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Common;

namespace DataContract
{
    /// <summary>
    /// An object drawn into its box (icons and shapes). It has 8 resize handles, numbered clockwise
    /// from the top-left corner: even ones are the corners, 1 and 5 change the height, 3 and 7 the
    /// width.
    /// </summary>
    public abstract class EcardRectangleBase : EcardBase
    {
        #region Fields

        /// <summary>
        /// Where each handle lies from the centre, in half widths and half heights.
        /// </summary>
        private static readonly PointF[] _handles =
        {
            new PointF(-1, -1), new PointF(0, -1), new PointF(1, -1), new PointF(1, 0),
            new PointF(1, 1), new PointF(0, 1), new PointF(-1, 1), new PointF(-1, 0)
        };

        private bool _lockRatio;

        #endregion

        #region Properties

        public bool LockRatio
        {
            get { return _lockRatio; }
            set { _lockRatio = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets Points to the rotated box and draws the content into the box, rotated and mirrored
        /// about its centre as EcardLabel draws.
        /// </summary>
        public override void Draw(Graphics g, SizeF koef)
        {
            g.ResetTransform();
            RectangleF rect = new RectangleF(
                GraphUtils.ConvertVirtualToScreen(new PointF(koef.Width * (Left - SizeF.Width / 2), koef.Height * (Top - SizeF.Height / 2))),
                GraphUtils.Zoom(new SizeF(koef.Width * SizeF.Width, koef.Height * SizeF.Height)));
            PointF center = GraphUtils.ConvertVirtualToScreen(new PointF(koef.Width * Left, koef.Height * Top));
            using (Matrix mx = new Matrix())
            {
                mx.RotateAt(RotateAngle, center);
                Points = new[]
                {
                    new PointF(rect.Left, rect.Top), new PointF(rect.Right, rect.Top),
                    new PointF(rect.Right, rect.Bottom), new PointF(rect.Left, rect.Bottom)
                };
                mx.TransformPoints(Points);

                if (FlipHorizontal)
                {
                    using (Matrix m = new Matrix(1, 0, 0, -1, 0, center.Y * 2))
                    {
                        mx.Multiply(m);
                    }
                }
                if (FlipVertical)
                {
                    using (Matrix m = new Matrix(-1, 0, 0, 1, center.X * 2, 0))
                    {
                        mx.Multiply(m);
                    }
                }

                g.Transform = mx;
                DrawContent(g, rect);
                g.ResetTransform();
            }

            // Only the selected object keeps the handle points set by DrawFrame.
            if (this != Context.SelectedEcardObject)
            {
                DraggableBorderPoints = null;
            }
        }

        /// <summary>
        /// Draws the object into rect (screen units) on g, which is already rotated and mirrored.
        /// </summary>
        protected abstract void DrawContent(Graphics g, RectangleF rect);

        /// <summary>
        /// Sets the new size; handle staticBorderIndex stays where it is, -1 keeps the centre.
        /// </summary>
        public override void Resize(float newWidth, float newHeight, int staticBorderIndex)
        {
            if (staticBorderIndex != -1)
            {
                // The held handle's distance from the centre changes with the size, so the centre
                // moves by that change, turned by the rotation.
                float dx = _handles[staticBorderIndex].X * (_sizeF.Width - newWidth) / 2;
                float dy = _handles[staticBorderIndex].Y * (_sizeF.Height - newHeight) / 2;
                double angle = RotateAngle * Math.PI / 180;
                Left += (float)(dx * Math.Cos(angle) - dy * Math.Sin(angle));
                Top += (float)(dx * Math.Sin(angle) + dy * Math.Cos(angle));
            }
            SizeF = new SizeF(newWidth, newHeight);
        }

        /// <summary>
        /// Draws the frame and, unless locked, the 8 handles, whose screen points go to
        /// DraggableBorderPoints.
        /// </summary>
        public override void DrawFrame(Graphics g)
        {
            g.ResetTransform();
            g.SmoothingMode = SmoothingMode.None;
            // The frame is red while a border handle is being dragged and black otherwise.
            bool dragging = Context.SelectedEcardDraggableBorderIndex != null && !IsLocked;
            using (Pen bPen = new Pen(dragging ? Color.Red : Color.Black))
            {
                g.DrawPolygon(bPen, Points);
            }

            if (!IsLocked)
            {
                PointF center = GraphUtils.ConvertVirtualToScreen(new PointF(Left, Top));
                SizeF size = GraphUtils.Zoom(SizeF);
                PointF[] points = new PointF[_handles.Length];
                for (int i = 0; i < points.Length; i++)
                {
                    points[i] = new PointF(center.X + _handles[i].X * size.Width / 2, center.Y + _handles[i].Y * size.Height / 2);
                }
                using (Matrix mx = new Matrix())
                {
                    mx.RotateAt(RotateAngle, center);
                    mx.TransformPoints(points);
                }
                DraggableBorderPoints = points;

                // Each handle is a 10 px square centered on its point.
                using (Brush bBrush = new SolidBrush(dragging ? Color.Red : Color.Black))
                {
                    foreach (PointF point in points)
                    {
                        g.FillRectangle(bBrush, GraphUtils.GetSquareF(point.X, point.Y, 10));
                    }
                }
            }
        }

        #endregion
    }
}
