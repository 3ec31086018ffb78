using System;
using System.Drawing;

namespace GraphicLibrary
{
	/// <summary>
	/// This shape renders a recursive branching tree into an off-screen bitmap, then blits that
	/// bitmap at X,Y.
	/// </summary>
	[Serializable]
	public class TreeShape : BaseShape
	{
		Size _size;
		int _x;
		int _y;

        public TreeShape()
        {
        }

		public TreeShape(Figure figure, Size size)
			: base(figure)
		{
			Size = size;
			// The trunk runs vertically up the middle of Size, inset 10 px at both ends; for
			// example, 100x200 gives (50,190) to (50,10).
			m_line = new Line(Size.Width / 2,
				Size.Height - 10,
				Size.Width / 2, 10);
		}

		public TreeShape(Figure figure, Size size, int x, int y)
			: base(figure)
		{
			Size = size;
			X = x;
			Y = y;
			m_line = new Line(Size.Width / 2,
				Size.Height - 10,
				Size.Width / 2, 10);
		}

		public Size Size
		{
			get { return _size; }
			set { _size = value; }
		}

		public int X
		{
			get { return _x; }
			set { _x = value; }
		}

		public int Y
		{
			get { return _y; }
			set { _y = value; }
		}

		// instance field
		private Bitmap m_bitmapBack;
		private float m_minX, m_maxX, m_minY, m_maxY;
		/// <summary>
		/// Every tree parameter setter sets this flag, but Restore always redraws anyway and resets
		/// it.
		/// </summary>
		private bool m_changed = true;
		private int m_maxDepth = 5;
		// these used to affect how the tree is drawn
		private int m_branchAngle = 110;
		private int m_branchSize = 60;
		private int m_branchPoint = 30;
		private int m_branchAngleDeviation = 0;
		private int m_branchSizeDeviation = 0;
		private int m_branchPointDeviation = 0;
		private bool m_antiAlias = true;
        private Line m_line;
        /// <summary>
        /// This fixed sequence stands in for random numbers, so the same settings always produce
        /// the same tree.
        /// </summary>
        private int[] m_randoms100 = new[] { 35, 60, 87, 10, 23, 19, 21, 40, 99, 39, 34, 79, 65, 34, 55 };
        private int m_randomIndex = 0;

		public int Depth
		{
			get { return m_maxDepth; }
			set
			{
				m_maxDepth = value;
				m_changed = true;
			}
		}

		public int BranchAngle
		{
			get { return m_branchAngle; }
			set
			{
				m_branchAngle = value;
				m_changed = true;
			}
		}

		/// <summary>
		/// The size (percent) of the new branch Matters not for
		/// the first branch
		/// </summary>
		public int BranchSize
		{
			get { return m_branchSize; }
			set
			{
				m_branchSize = value;
				m_changed = true;
			}
		}

		/// <summary>
		/// The percent along the branch where the new branch connects
		/// to the old
		/// </summary>
		public int BranchPoint
		{
			get { return m_branchPoint; }
			set
			{
				m_branchPoint = value;
				m_changed = true;
			}
		}

		public int BranchAngleDeviation
		{
			get { return m_branchAngleDeviation; }
			set
			{
				m_branchAngleDeviation = value;
				m_changed = true;
			}
		}

		public int BranchSizeDeviation
		{
			get { return m_branchSizeDeviation; }
			set
			{
				m_branchSizeDeviation = value;
				m_changed = true;
			}
		}

		public int BranchPointDeviation
		{
			get { return m_branchPointDeviation; }
			set
			{
				m_branchPointDeviation = value;
				m_changed = true;
			}
		}

		/// <summary>
		/// boolean property that controls whether the tree is painted
		/// with anti-aliasing.
		/// </summary>
		public bool AntiAliasing
		{
			get { return m_antiAlias; }
			set
			{
				m_antiAlias = value;
			}
		}



        public Line Line
        {
            get { return m_line; }
            set { m_line = value; }
        }

        public int[] Randoms100
        {
            get { return m_randoms100; }
            set { m_randoms100 = value; }
        }

		/// <summary>
		/// With a null Graphics this only grows the min/max bounds; with a real Graphics it draws,
		/// scaled by ScaleF and zoom.
		/// </summary>
		private void DrawLine(Graphics g, Pen pen, PointF start, PointF end)
		{
			if(g == null)
			{
				// we're calculating the size of the bitmap we're drawing
				//  into
				if(start.X < m_minX) m_minX = start.X;
				if(start.Y < m_minY) m_minY = start.Y;
				if(start.X > m_maxX) m_maxX = start.X;
				if(start.Y > m_maxY) m_maxY = start.Y;
				if(end.X < m_minX) m_minX = end.X;
				if(end.Y < m_minY) m_minY = end.Y;
				if(end.X > m_maxX) m_maxX = end.X;
				if(end.Y > m_maxY) m_maxY = end.Y;
			}
			else
			{
				g.DrawLine(pen, Common.GraphUtils.Zoom(Figure.ScaleF.Width * start.X),
                    Common.GraphUtils.Zoom(Figure.ScaleF.Height * start.Y),
                    Common.GraphUtils.Zoom(Figure.ScaleF.Width * end.X),
                    Common.GraphUtils.Zoom(Figure.ScaleF.Height * end.Y));
			}
		}

		/// <summary>
		/// This draws the line, then repeatedly cuts it at the branch point and recurses into left
		/// and right branches until depth reaches 0 or the line shrinks to 1 px or less.
		/// </summary>
		private void DrawBranch(Graphics output, Line line, float width, int depth)
		{
			Pen pen = Figure.Pen.Pen;

			DrawLine(output, pen, line.StartPoint, line.EndPoint);

			while(depth != 0 && line.Length > 1)
			{
				// The split percentage is BranchPoint varied by up to ±BranchPointDeviation
				// percent; for example, 30 with deviation 10 gives 27 to 33.
				int splitPoint = (int)(m_branchPoint *
					(1+(GetRandom(2 * m_branchPointDeviation) - m_branchPointDeviation) / 100f));

				Line newLine = line.SplitAt(splitPoint)[1];

				// If splitting does not shorten the line, the loop would never end, so stop here.
				if (newLine.Length == line.Length)
				{
					return;
				}

				splitPoint = (int)(m_branchPoint *
					(1 + (GetRandom(2 * m_branchPointDeviation) - m_branchPointDeviation) / 100f));
				Line left = line.SplitAt(splitPoint + MathExtended.Dev(0))[1];

				splitPoint = (int)(m_branchPoint *
					(1 + (GetRandom(2 * m_branchPointDeviation) - m_branchPointDeviation) / 100f));
				Line right = line.SplitAt(splitPoint + MathExtended.Dev(0))[1];
				line = newLine;
				int actualAngle = m_branchAngle + GetRandom(2 * m_branchAngleDeviation) - m_branchAngleDeviation;
				int actualSize = (int)(m_branchSize *
					(1 + (GetRandom(2 * m_branchSizeDeviation) - m_branchSizeDeviation) / 100f));
				// The left branch turns 360 minus the angle and the right branch turns by the
				// angle, which mirrors them; the length is actualSize percent of the remaining
				// segment.
				Line leftBranch = left.Branch(360 - actualAngle + MathExtended.Dev(0), left.Length * actualSize / 100 + MathExtended.Dev(0));
				Line rightBranch = right.Branch(actualAngle + MathExtended.Dev(0), right.Length * actualSize / 100 + MathExtended.Dev(0));
				DrawBranch(output, leftBranch, width, depth - 1);
				DrawBranch(output, rightBranch, width, depth - 1);
			}
		}

		/// <summary>
		/// A first pass without Graphics finds the tree's far edges; the bitmap reaches them (times
		/// scale and zoom, plus the pixel the edge lies on), and the previous bitmap is disposed.
		/// </summary>
		private void Restore(Line line)
		{
			m_maxX = m_minX = line.StartPoint.X;
			m_maxY = m_minY = line.StartPoint.Y;
			m_changed = false;
			DrawBranch(null, line, 1F, m_maxDepth);
			// the drawing pass takes the same pseudo-random values again
			m_randomIndex = 0;

			// this creates the bitmap that we'll actually drawn into
			if (m_bitmapBack != null) m_bitmapBack.Dispose();
            m_bitmapBack = new Bitmap((int)Common.GraphUtils.Zoom(Figure.ScaleF.Width * m_maxX) + 1, (int)Common.GraphUtils.Zoom(Figure.ScaleF.Height * m_maxY) + 1);
			Graphics g = Graphics.FromImage(m_bitmapBack);
			try
			{
				if(m_antiAlias)
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				else
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

				// draw n'random tree
				DrawBranch(g, line, 1F, m_maxDepth);
			}
			finally
			{
				// The Graphics is disposed even when drawing throws.
				if(g != null) g.Dispose();
			}
		}

		/// <summary>
		/// This renders at zoom 1, no scroll and unit scale, then restores the global context and
		/// ScaleF, also when drawing throws.
		/// </summary>
		public override void Draw(Graphics g)
		{
			float ctxZoom = Common.Context.Zoom;
			int ctxScrollX = Common.Context.ScrollX;
			int ctxScrollY = Common.Context.ScrollY;
			SizeF figScaleF = Figure.ScaleF;
			Common.Context.Zoom = 1f;
			Common.Context.ScrollX = 0;
			Common.Context.ScrollY = 0;
			Figure.ScaleF = new SizeF(1f, 1f);
			try
			{
				Draw(g, 0, 0);
			}
			finally
			{
				Common.Context.Zoom = ctxZoom;
				Common.Context.ScrollX = ctxScrollX;
				Common.Context.ScrollY = ctxScrollY;
				Figure.ScaleF = figScaleF;
			}
		}


		public override void Draw(Graphics g, int left, int top)
		{
            Draw(g, Line, left, top);
		}

        private void Draw(Graphics g, Line line, int left, int top)
        {
            // The pseudo-random index is reset so every redraw repeats the same sequence and gives
            // an identical tree.
            m_randomIndex = 0;
            Restore(line);
            g.DrawImage(m_bitmapBack,
                left + Common.GraphUtils.Zoom(Figure.ScaleF.Width * X),
                top + Common.GraphUtils.Zoom(Figure.ScaleF.Height * Y),
                m_bitmapBack.Width, m_bitmapBack.Height);
        }

		/// <summary>
		/// Returns a value in [0, max) taken from the fixed table; max 0 gives 0 but still advances
		/// the index so later draws stay in step.
		/// </summary>
		private int GetRandom(int max)
		{
            m_randomIndex++;
            if (max == 0)
                return 0;
            return m_randoms100[m_randomIndex % m_randoms100.Length] % max;
		}
	}
}
