/*
 * Draws a line plot of a point array onto a Graphics surface for PlotControl. The constructor
 * fixes the plot frame from the control size, and SetDefaultPlot or SetData supply points and
 * labels and request a repaint. Draw scales both axes into the shared dataX and dataY fields,
 * which ToPixelX, ToPixelY and MakeLabel then read, so drawing must always follow scaling.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Plot
{
	/// <summary>
	/// Per-axis state filled by Scale: start, end and step are in units divided by factor (10 to
	/// the power), while dStart, dEnd and dStep are in data units.
	/// </summary>
	public struct AxisData
	{
		public bool bX;
		public float min, max;
		public float scale, power, factor;
		public float step, dStep;
		public float start, end;
		public float dStart, dEnd;
	}

	/// <summary>
	/// Graph class draws a plot using chosen graphics context.
	/// </summary>
	public class Graph
	{
		PlotControl wnd;
		PointF[] points;
		string title;
		string sX;

		SizeF size;
		int h;      // height of default Font
		int hh;     // 2h
		int h2;     // h/2
		PointF lt;
		PointF rb;
		PointF bc;
		AxisData dataX;
		AxisData dataY;
		SolidBrush brush;

		/// <summary>
		/// Shrinks the size by one pixel so the border outline stays inside the control; the frame
		/// spans lt to rb, inset 65 left, 39 top, 45.5 right and 65 bottom.
		/// </summary>
		public Graph(SizeF sz, PlotControl w) // set graph sizes
		{
			size = sz;
			size.Width -= 1;
			size.Height -= 1;
			wnd = w;
			h = wnd.Font.Height;
			hh = h + h;
			h2 = h / 2;
			int a = 65;
			lt = new PointF(a, 0.6f * a);
			rb = new PointF(sz.Width - 0.7f * a, sz.Height - a);
			bc = new PointF((lt.X + rb.X) / 2, rb.Y + hh);
			SetDefaultPlot();
		}

		public void SetDefaultPlot()
		{
			points = new PointF[100];
			title = "Default Plot";
			sX = "t (c.)";
			dataX.bX = true;
			dataY.bX = false;
			const float k = 0.01f;
			for (int i = 0; i < points.Length; i++)
			{
				points[i].X = i * k;
				points[i].Y = (float)OscillatingDelta(points[i].X, 0.08, 0.12, 10);
			}
			wnd.Invalidate();
		}

		double OscillatingDelta(double x, double T, double c, double k)
		{
			double w = Math.Sqrt(1 - c * c);
			return k * Math.Exp(-c * x / T) * Math.Sin(w * x / T) / (T * w);
		}

		public void SetData(PointF[] pts, string s, string x) // plot data
		{
			points = pts;
			title = s;
			if (title.Length > 60) title = title.Substring(0, 60);
			sX = x;
			if (sX.Length > 8) sX = sX.Substring(0, 8);
			wnd.Invalidate();
		}

		float CalcStep(double span)
		{
			// Normalises span to between 1 and 10 and picks a step of 0.2, 0.25, 0.5 or 1 times
			// that power of ten; a span of 370 gives 3.7, hence a step of 50.
			double factor = Math.Pow(10, Math.Floor(Math.Log10(span)));
			span /= factor;
			double result = span < 1.99 ? 0.2 : span < 2.49 ? 0.25 : span < 4.99 ? 0.5 : 1;
			return (float)(result * factor);
		}

		void Scale(ref AxisData data)
		{
			if (points.Length == 0) return;
			data.max = data.bX ? points[0].X : points[0].Y;
			data.min = data.max;
			foreach (PointF p in points)             // get min & max
			{
				float v = data.bX ? p.X : p.Y;
				if (v < data.min) data.min = v;
				else if (v > data.max) data.max = v;
			}

			double maxAbs = Math.Max(Math.Abs(data.min), Math.Abs(data.max));
			double p1 = maxAbs;
			// Power becomes nonzero only when the largest magnitude is at least 10^4 or below
			// 10^-3; for 25000, p1 is about 7.4, so power is 4 and labels show values divided by
			// 10^4.
			if (maxAbs > 0) p1 = Math.Log10(maxAbs) + 3;    
			data.power = (float)Math.Floor(p1 / 7);
			if (data.power != 0) data.power = (float)Math.Floor(p1) - 3;

			data.factor = (float)Math.Pow(10, data.power);
			double realSpan = (data.max - data.min) / data.factor;
			// A flat series gets a nominal span so CalcStep never takes the log of zero.
			if (realSpan == 0) realSpan = 0.5;

			data.step = CalcStep(realSpan);
			data.dStep = data.step * data.factor;

			// The first tick is aligned down to a multiple of the step; end then grows by whole
			// steps up to the maximum, and the tolerance avoids an extra step from float rounding.
			data.dStart = data.dStep * (float)(Math.Floor((data.min / data.dStep)));
			data.start = data.dStart / data.factor;

			data.end = data.start;

			while (data.end < data.min / data.factor + realSpan - 1E-15)
				data.end += data.step;

			data.dEnd = data.end * data.factor;

			float length = data.bX ? rb.X - lt.X : rb.Y - lt.Y;
			data.scale = length / (data.factor * (data.end - data.start));
		}

		float ToPixelX(float x)
		{
			return lt.X + (x - dataX.dStart) * dataX.scale;
		}

		float ToPixelY(float y)
		{
			return rb.Y - (y - dataY.dStart) * dataY.scale;
		}

		public void DrawBorder(Graphics g)
		{
			GraphicsPath gp = new GraphicsPath();

			gp.AddArc(0, 0, 40, 40, 180, 90);
			gp.AddLine(20, 0, size.Width - 20, 0);
			gp.AddArc(size.Width - 40, 0, 40, 40, 270, 90);
			gp.AddLine(size.Width, 20, size.Width, size.Height - 20);
			gp.AddArc(size.Width - 40, size.Height - 40, 40, 40, 0, 90);
			gp.AddLine(size.Width - 20, size.Height, 20, size.Height);
			gp.AddArc(0, size.Height - 40, 40, 40, 90, 90);
			gp.CloseFigure();

			g.FillPath(Brushes.AliceBlue, gp);
			using (Pen pen = new Pen(Color.DarkBlue, 0)) g.DrawPath(pen, gp);

			brush = new SolidBrush(Color.FromArgb(255, 255, 250));
			g.FillRectangle(brush, lt.X, lt.Y, rb.X - lt.X, rb.Y - lt.Y);
			gp.Dispose();
			brush.Dispose();
		}

		public void Draw(Graphics g)
		{
			// Scaling comes first because every drawing step reads dataX and dataY; the border
			// fill goes before grid and curve so they appear on top.
			Scale(ref dataX);
			Scale(ref dataY);
			DrawBorder(g);
			DrawMinMax(g);
			DrawGrid(g);
			DrawCurve(g);
		}

		public void DrawMinMax(Graphics g)
		{
			string st = string.Format("Min = {0:g4}      Max = {1:g4}", dataY.min, dataY.max);
			Font fnt = new Font("Tahoma", 10, FontStyle.Bold);
			SizeF sz = g.MeasureString(st, fnt);
			// The grey box sits 4 pixels right of and below the blue one as its shadow.
			int x = (int)sz.Width / 2 + 8;
			int w = x + x;
			int x1 = x - 8;
			g.FillRectangle(Brushes.DarkGray, bc.X - x, bc.Y + 2, w, hh);
			brush = new SolidBrush(Color.FromArgb(200, 220, 255));
			g.FillRectangle(brush, bc.X - x - 4, bc.Y - 2, w, hh);
			g.DrawString(st, fnt, Brushes.Black, bc.X - x1, bc.Y + 3);
			fnt.Dispose();
			brush.Dispose();
		}

		string MakeLabel(bool bX, float f)
		{
			string s = "0";		
			if (f == 0) return s;
			// Digits follow the step: 0.1 gives one, and a step of 1 or more makes d -1, so the
			// substring also drops the separator and 3.00000 becomes 3. The text is cut, not
			// rounded.
			int d = (int)Math.Ceiling(-Math.Log10(bX ? dataX.step : dataY.step));
			if (d <= 0) d = -1;
			s = string.Format("{0:f5}", f);
			string cs = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			s = s.Substring(0, s.IndexOf(cs) + d + 1);  	// exact d digits after decimal point
			int pw = (int)(bX ? dataX.power : dataY.power);
			if (pw != 0) s += string.Format("•e{0}", pw);
			return s;
		}

		public void DrawGrid(Graphics g)
		{
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			using (Font fnt = new Font("Arial", 10)) g.DrawString(title, fnt, Brushes.DarkBlue, bc.X - 10, lt.Y - hh, sf);
			g.DrawString(sX, wnd.Font, Brushes.Black, rb.X - h, rb.Y + h2);

			Pen p1 = new Pen(Color.Black, 0);
			Pen p2 = new Pen(Color.DarkGray, 0);

			// Draw X-Grid
			for (float x = dataX.start; x < dataX.end - dataX.step / 2; x += dataX.step)
			{
				// The half-step tolerance stops rounding from adding a tick at end, whose line is
				// the frame drawn below; the zero line is two pixels wide.
				float p = ToPixelX(x * dataX.factor);
				p2.Width = x == 0 ? 2 : 0;
				g.DrawLine(p2, p, lt.Y, p, rb.Y);
				g.DrawString(MakeLabel(true, x), wnd.Font, Brushes.Black, p, rb.Y + h2, sf);
			}

			// Draw Y-Grid
			for (float y = dataY.start; y < dataY.end - dataY.step / 2; y += dataY.step)
			{
				float p = ToPixelY(y * dataY.factor);
				p2.Width = y == 0 ? 2 : 0;
				g.DrawLine(p2, lt.X, p, rb.X, p);
				// Y labels end h pixels left of the frame, raised half a line to centre on their
				// grid line.
				sf.Alignment = StringAlignment.Far;
				g.DrawString(MakeLabel(false, y), wnd.Font, Brushes.Black, lt.X - h, p - h2, sf);
			}

			g.DrawRectangle(p1, lt.X, lt.Y, rb.X - lt.X, rb.Y - lt.Y);
			p1.Dispose();
			p2.Dispose();
			sf.Dispose();
		}

		public void DrawCurve(Graphics g)
		{
			// Joins consecutive points in array order; fewer than two points draw nothing.
			for (int i = 0; i < points.Length - 1; i++)
			{
				float x = ToPixelX(points[i].X);
				float xx = ToPixelX(points[i + 1].X);
				float y = ToPixelY(points[i].Y);
				float yy = ToPixelY(points[i + 1].Y);
				g.DrawLine(Pens.DarkOrchid, x, y, xx, yy);
			}
		}
	}
}
