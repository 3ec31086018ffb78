/*
 * Represents a text label centred on (Left, Top). The Text and TextFont setters remeasure _sizeF
 * through Context.Graphics, so the box follows the current string and font. Draw builds the text
 * as a glyph path in screen coordinates, scaled by zoom and koef, then rotates and optionally
 * mirrors it about the centre, fills it, and leaves the rotated corners in Points. DrawFrame
 * outlines Points and places corner handles. Resize turns a requested width and height into a
 * font-size ratio and, when a corner is held fixed, also shifts the centre.
 */
namespace DataContract
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Text;
	using System.Runtime.Serialization;
	using Common;
	using GraphicLibrary;

	/// <summary>
	/// Текстовая надпись, в эдиторе
	/// </summary>
	public class EcardLabel : EcardBase
	{
		#region Fields

		/// <summary>
		/// When true, Draw strokes the glyph path with a white pen over the fill.
		/// </summary>
		private bool _isOutline;

		/// <summary>
		/// Passed to StringFormat.Alignment when Draw lays out the path.
		/// </summary>
		private StringAlignment _alignment;

		private string _text;

		private SerializableFont _textFont;

		#endregion Fields

		#region Properties

		/// <summary>
		/// Содержит текст надписи
		/// </summary>
		public string Text
		{
			get { return _text; }
			set
			{
				_text = value;
				// Remeasuring here keeps _sizeF in step, so Draw and Resize use the box of the new
				// string.
				MeasureSize();
			}
		}


		/// <summary>
		/// Содержит описание шрифта
		/// </summary>
		public SerializableFont TextFont
		{
			get { return _textFont; }
			set
			{
				_textFont = value;
				MeasureSize();
			}
		}

		/// <summary>
		/// Рисовать обводку вокруг букв
		/// </summary>
		public bool IsOutline
		{
			get { return _isOutline; }
			set { _isOutline = value; }
		}

		public StringAlignment Alignment { get { return _alignment; } set { _alignment = value; } }

		#endregion Properties

		#region Constructors

		/// <summary>
		/// Создает новый объект надписи
		/// </summary>
		public EcardLabel()
		{
			// Text is set first, while TextFont is still null, so its MeasureSize skips measuring;
			// the TextFont assignment on the next line does the first real measurement.
			Text = "Use right panel to type \r\ntext or double-click";
			TextFont = new SerializableFont(new Font("Tahoma", 14));
			IsOutline = false;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Проводим измерения размера текста надписи
		/// </summary>
		public void MeasureSize()
		{
			// With no font, _sizeF keeps its previous value.
			if (TextFont != null && TextFont.Font != null)
				_sizeF = Common.Context.Graphics.MeasureString(_text, TextFont.Font);
		}

		/// <summary>
		/// Процесс отрисовки текста надписи
		/// </summary>
		/// <param name="g">Обьект отрисовки</param>
		/// <param name="koef">Вектор двух проекций фона</param>
		public override void Draw(Graphics g, SizeF koef)
		{
			g.ResetTransform();
			using (Matrix mx = new Matrix())
			{
				using (GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath())
				using (SolidBrush fillBrush = new SolidBrush(Color.FromArgb(Transparent, EcardColor.Color)))
				{
					// The corners run top-left, top-right, bottom-right, bottom-left around the
					// centre, are scaled by koef and converted to screen space, and are rotated in
					// place below.
					Points = new[]
					{						
						GraphUtils.ConvertVirtualToScreen(new PointF(koef.Width*(Left - SizeF.Width/2), koef.Height*(Top - SizeF.Height/2))),
						GraphUtils.ConvertVirtualToScreen(new PointF(koef.Width*(Left + SizeF.Width/2), koef.Height*(Top - SizeF.Height/2))),
						GraphUtils.ConvertVirtualToScreen(new PointF(koef.Width*(Left + SizeF.Width/2), koef.Height*(Top + SizeF.Height/2))),
						GraphUtils.ConvertVirtualToScreen(new PointF(koef.Width*(Left - SizeF.Width/2), koef.Height*(Top + SizeF.Height/2)))
					};


					// параметры шрифта
					g.SmoothingMode = SmoothingMode.HighQuality;
					// Converts points to pixels and then applies zoom and the mean of koef. For
					// example, 14 pt at 96 dpi gives 96*14/72 ≈ 18.67, and zoom 2 with koef (1,1)
					// gives ≈ 37.33.
					float fontSize = g.DpiY*TextFont.Font.SizeInPoints/72;
					fontSize *= Common.Context.Zoom*((koef.Width + koef.Height)/2);
					StringFormat f = new StringFormat();
					f.Alignment = Alignment;
					// The layout box starts at the screen top-left corner and is 3% larger than
					// the scaled box; for example, 100x20 at zoom 1 becomes 103x20.6.
					gp.AddString(Text, TextFont.Font.FontFamily, (int)TextFont.Font.Style, fontSize,
						new RectangleF(
							GraphUtils.ConvertVirtualToScreen(new PointF(koef.Width*(Left - SizeF.Width/2), koef.Height*(Top - SizeF.Height/2))),
							GraphUtils.Zoom(new SizeF((float) (koef.Width*SizeF.Width*1.03), (float) (koef.Height*SizeF.Height*1.03)))), f);
					f.Dispose();

					// Add rotate and translate transformations to the matrix.
					mx.RotateAt(RotateAngle, GraphUtils.ConvertVirtualToScreen(new PointF(koef.Width*Left, koef.Height*Top)));
					
					// Points receive only the rotation, because the mirror matrices are multiplied
					// in afterwards.
					mx.TransformPoints(Points);

					// Apply the mirror transformations. 
					PointF center = GraphUtils.ConvertVirtualToScreen(new PointF(koef.Width * Left, koef.Height * Top));

					// This matrix maps y to 2*center.Y − y. Multiply prepends by default, so the
					// mirror is applied before the rotation.
					if (this.FlipHorizontal)
					{
						using (Matrix m = new Matrix(1, 0, 0, -1, 0, center.Y * 2))
						{
							mx.Multiply(m);
						}
					}

					// This matrix maps x to 2*center.X − x, mirroring about the vertical line
					// through the centre.
					if (this.FlipVertical)
					{
						using (Matrix m = new Matrix(-1, 0, 0, 1, center.X * 2, 0))
						{
							mx.Multiply(m);
						}
					}

					// The path is already in screen coordinates, so the transform adds only
					// rotation and mirroring.
					g.Transform = mx;
					g.FillPath(fillBrush, gp);
					if (IsOutline)
					{
						using (Pen p = new Pen(Color.FromArgb(Transparent, Color.White)))
							g.DrawPath(p, gp);
					}

					// DrawFrame is what sets these points again, so an unselected label keeps no
					// handles.
					if (this != Common.Context.SelectedEcardObject)
					{
						DraggableBorderPoints = null;
					}
				}
			}
		}

		#region Properties change

		/// <summary>
		/// Меняем габариты надписи в сторону увеличения или уменьшения шрифта
		/// </summary>
		/// <param name="size">Константлый размер шрифта</param>
		public void ChangedFontSize(float size)
		{
			TextFont.EmSize = size;
			MeasureSize();
		}

		/// <summary>
		/// Меняем габариты надписи при смене шрифта (контсрукция шрифтов разных начертаний отличается)
		/// </summary>
		/// <param name="fontName">Название выбранного из списка шрифта</param>
		public void ChangedFontName(string fontName)
		{
			TextFont.FamilyName = fontName;
			MeasureSize();
		}

		#endregion Properties change

		/// <summary>
		/// Проводим изменение размера обьекта на указанную величину
		/// </summary>
		/// <param name="newWidth">Ширина</param>
		/// <param name="newHeight">Высота</param>
		public override void Resize(float newWidth, float newHeight, int staticBorderIndex)
		{
			// An index of −1 means no corner is held; only the font is scaled and the centre stays
			// put.
			if (staticBorderIndex != -1)
			{
				//Угол с выделенной вершиной в начале координат
				float delta = 0; 

				// For example, an old box of 100x20 and a new one of 120x30 give a change of
				// (20,10), so dDist = √500/2 ≈ 11.18.
				SizeF dSizeF = new SizeF(newWidth, newHeight) - _sizeF;

				float dDist = GraphUtils.Distance(dSizeF) / 2;

				switch (staticBorderIndex)
				{
					case 0:
						// This is the angle of the box diagonal; for 100x20 it is acos(100/101.98)
						// ≈ 0.197 rad. Cases 1 to 3 use π minus that angle, or add π, one per
						// corner direction.
						delta = (float)Math.Acos(_sizeF.Width / GraphUtils.Distance(_sizeF));
						break;
					case 1:
						delta = (float)Math.Acos(-_sizeF.Width / GraphUtils.Distance(_sizeF));
						break;
					case 2:
						delta = (float)(Math.Acos(_sizeF.Width / GraphUtils.Distance(_sizeF)) + Math.PI);
						break;
					case 3:
						delta = (float)(Math.Acos(-_sizeF.Width / GraphUtils.Distance(_sizeF)) + Math.PI);
						break;
				}

				// Converts degrees to radians, so 90 becomes π/2.
				float angle = RotateAngle / 180f * (float)Math.PI;

				switch (staticBorderIndex)
				{
					// The shift follows the rotated diagonal, and Sign makes a shrinking dimension
					// move the opposite way. An unchanged dimension has Sign 0, so it gives no
					// shift.
					case 0: dSizeF = new SizeF(
							dDist * (float)Math.Cos(delta + angle) * Math.Sign(dSizeF.Width),
							dDist * (float)Math.Sin(delta + angle) * Math.Sign(dSizeF.Height));
						break;
					case 1:
						dSizeF = new SizeF(
							dDist * (float)Math.Cos(delta + angle) * Math.Sign(dSizeF.Width),
							dDist * (float)Math.Sin(delta + angle) * Math.Sign(dSizeF.Height));
						break;
					case 2:
						dSizeF = new SizeF(
							dDist * (float)Math.Cos(delta + angle) * Math.Sign(dSizeF.Width),
							dDist * (float)Math.Sin(delta + angle) * Math.Sign(dSizeF.Height));
						break;
					case 3:
						dSizeF = new SizeF(
							dDist * (float)Math.Cos(delta + angle) * Math.Sign(dSizeF.Width),
							dDist * (float)Math.Sin(delta + angle) * Math.Sign(dSizeF.Height));
						break;
				}

				Left += dSizeF.Width;
				Top += dSizeF.Height;
			}

			// Scales the font by the ratio of the diagonals: 101.98 to 123.69 gives k ≈ 1.213, so
			// 14 becomes ≈ 16.98. A zero current box makes k infinite or NaN.
			float a = GraphUtils.Distance(_sizeF);
			float b = GraphUtils.Distance(new SizeF(newWidth, newHeight));
			float k = b / a;
			ChangedFontSize(TextFont.EmSize * k);
		}

		/// <summary>
		/// Отрисовка рамки с точками для редактирования обьекта на холсте
		/// </summary>
		/// <param name="g">Обьект отрисовки холста</param>
		public override void DrawFrame(Graphics g)
		{
			Matrix mx = new Matrix();

			// Setup graphcis to apply rotate  transformations.
			mx.RotateAt(RotateAngle, GraphUtils.ConvertVirtualToScreen(new PointF(Left, Top)));
			g.Transform = mx;
			g.SmoothingMode = SmoothingMode.None;

			// The polygon is drawn untransformed, because Points were already rotated by Draw; mx
			// is kept only to rotate the handle corners.
			g.ResetTransform();
			// Red marks a held border handle on an unlocked label.
			Pen bPen = Context.SelectedEcardDraggableBorderIndex != null && !IsLocked ? new Pen(Color.Red) : new Pen(Color.Black);
			bPen.DashStyle = DashStyle.Solid;
			g.DrawPolygon(bPen, Points);
			bPen.Dispose();

			if (!IsLocked)
			{
				g.SmoothingMode = SmoothingMode.None;
				Brush bBrush = Context.SelectedEcardDraggableBorderIndex != null && !IsLocked ? new SolidBrush(Color.Red) : new SolidBrush(Color.Black);

				// A 10-pixel square is centred on each corner, offset by 10/2 = 5.
				const int r = 10;

				// Unlike Points, these corners ignore koef.
				PointF[] points = 
				{
					GraphUtils.ConvertVirtualToScreen(new PointF(Left - SizeF.Width / 2, Top - SizeF.Height / 2)),
					GraphUtils.ConvertVirtualToScreen(new PointF(Left + SizeF.Width / 2, Top - SizeF.Height / 2)),
					GraphUtils.ConvertVirtualToScreen(new PointF(Left + SizeF.Width / 2, Top + SizeF.Height / 2)),
					GraphUtils.ConvertVirtualToScreen(new PointF(Left - SizeF.Width / 2, Top + SizeF.Height / 2))
				};

				mx.TransformPoints(points);

				// Stored in the same corner order as Points; locked labels skip this, so they get
				// no handles here.
				DraggableBorderPoints = points;

				foreach (PointF point in points)
				{
					g.FillRectangle(bBrush, GraphUtils.GetSquareF(point.X, point.Y, r));
				}
				bBrush.Dispose();
			}

			mx.Dispose();
		}
		#endregion Methods
	}
}
