/*
 * A progress bar that is drawn onto a Graphics supplied by its owner rather than being a control.
 * It keeps a value within a fixed min-to-max range and a target rectangle, and it paints only
 * after Show has been called.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PlottableObjects {
    public class MyProgressBar {
		bool			visible;
		int				curValue;
		int				min, max;
		Brush			brush;
		Color			firstColor;
		Color			lastColor;
		Rectangle		rect;

		public bool Visible { get { return visible; } }
		public int Value {
			get { return curValue; }
			set {
				// Values outside the range are ignored rather than clamped; for example, setting
				// 150 on a 0–100 bar keeps the previous value.
				if (!(min > value || value > max))
					curValue = value;
			}
		}
		public Rectangle Rect { get { return rect; } set { rect = value; } }

		public MyProgressBar(Color first, Color last, int low, int high) {
			firstColor = first;
			lastColor = last;
			min = low;
			max = high;
			visible = false;
			curValue = 0;
			rect = new Rectangle(0, 0, 100, 10);
		}

		public void Draw(Graphics g) {
			if (!visible || rect.IsEmpty)
				return;
				
			// The gradient spans the whole rectangle, so each pixel keeps the same colour at any
			// fill level.
			brush = new LinearGradientBrush(rect, firstColor, lastColor, 0f);
			// Fill width is the value's share of the range; for example, 50 on 0–100 with a 200 px
			// rectangle gives 100 px.
			int		width = (int)((double)(curValue - min) * rect.Width / (max - min));
			g.FillRectangle(brush, rect.X, rect.Y, width, rect.Height);
			brush.Dispose();
			g.DrawRectangle(Pens.Black, rect.X, rect.Y, rect.Width, rect.Height);
		}

		public void Show() { visible = true; }
		public void Hide() { visible = false; }
	}
}
