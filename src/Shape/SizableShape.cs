/*
 * Gives resizable shapes a text label, an outline pen and two hit tests. HitTestBorder checks
 * whether a point lies on the stroked outline of Path. HitTestFocusBorder works only on a selected
 * shape: it finds which edge or corner of a band around the shape a point falls in. The static
 * StringFormat centres text both ways, and the timestamp controllers also use it to draw their
 * labels.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
 
namespace lanreVo.Shape
{
	public abstract class SizableShape : HasMenuShape
	{
		//安排文字的格式 Format
		public static StringFormat StringFormat = new System.Drawing.StringFormat();

		/// <summary>
		/// The static constructor runs once before the class is first used, so every user of
		/// StringFormat gets centred alignment on both axes.
		/// </summary>
		static SizableShape()
		{
			StringFormat.LineAlignment = StringAlignment.Center;
			StringFormat.Alignment = StringAlignment.Center;
		}

		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				_text = value;
			}
		}

		public Pen OutlinePen
		{
			get
			{
				return _outlinePen;
			}
			set
			{
				// Each render stores a new pen, so the one it replaces is released here.
				if (_outlinePen != null && _outlinePen != value) _outlinePen.Dispose();
				_outlinePen = value;
			}
		}

		//看側目前選的形狀是不是落在我們現在所選到的區域裡面
		//用來測試滑鼠位置落在有沒有選到元素
		public bool HitTestBorder(Point point)
		{
			// The hit band is as wide as the pen, so a thicker OutlinePen makes the border easier
			// to hit. OutlinePen must be set before this is called.
			return Path.IsOutlineVisible(point, this.OutlinePen);
		}
		//這裡是測目前有選到元素用來觸發 以利相關function的調用
		public bool HitTestFocusBorder(Point point, out HitSpot hitSpot)
		{
			hitSpot = HitSpot.None;
			if (this.Selected == false)
			{
				return false;
			}
			// The point must be inside the rounded bounds grown by FocusBorderSpace on every side,
			// but outside the bounds themselves. With bounds (10,10,100,50) and FocusBorderSpace
			// 4, the point (8,30) passes and (12,30) fails because it is inside.
			Rectangle roundRectangle = Rectangle.Round(this.Path.GetBounds());
			Rectangle focusRegion = roundRectangle;

			//增加focusregion的區域範圍 這裡來做我們實際要判斷的範圍
			focusRegion.Inflate(new Size(FocusBorderSpace, FocusBorderSpace));

			if (focusRegion.Contains(point) && !roundRectangle.Contains(point))
			{
			}
			else
			{
				return false;
			}
			bool Top = false;
			bool Bottom = false;
			bool Left = false;
			bool Right = false;

			// The edge flags are measured from Location and Size, not from the path bounds. A
			// point near two edges sets two flags.
			if (Math.Abs(point.X - this.Location.X) < FocusBorderSpace)
			{
				Left = true;
			}
			if (Math.Abs(point.X - (this.Location.X + this.Size.Width)) < FocusBorderSpace)
			{
				Right = true;
			}
			if (Math.Abs(point.Y - this.Location.Y) < FocusBorderSpace)
			{
				Top = true;
			}
			if (Math.Abs(point.Y - (this.Location.Y + this.Size.Height)) < FocusBorderSpace)
			{
				Bottom = true;
			}
			// Corners win over single edges, so Top plus Left gives TopLeftCorner. When Location
			// matches the bounds, a point exactly FocusBorderSpace away (X-4 with a space of 4)
			// passes the band test but sets no flag, so the method returns false.
			if (Top && Left) hitSpot = HitSpot.TopLeftCorner;
			else if (Top && Right) hitSpot = HitSpot.TopRightCorner;
			else if (Bottom && Left) hitSpot = HitSpot.BottomLeftCorner;
			else if (Bottom && Right) hitSpot = HitSpot.BottomRightCorner;
			else if (Top) hitSpot = HitSpot.Top;
			else if (Bottom) hitSpot = HitSpot.Bottom;
			else if (Left) hitSpot = HitSpot.Left;
			else if (Right) hitSpot = HitSpot.Right;
			if (hitSpot == HitSpot.None)
			{
				return false;
			}
			else
				return true;
		}

		private string _text;
		private Pen _outlinePen = null;
	}
}
