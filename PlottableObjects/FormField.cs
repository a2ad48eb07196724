/*
 * Tool window where the user drags a line across a box holding two charges, which starts a
 * background CalcField run along that line. Progress samples are posted back to the form's thread,
 * written into the document's point buffer and shown in a custom progress bar. When the run
 * finishes or hits a charge, the document raises its change event. While the cursor is outside the
 * box, a timer spins the charge symbols and the line is drawn dashed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

namespace PlottableObjects {
	public class FormField : Form {
		int				xStart, yStart;
		int				xEnd, yEnd;
		bool			isCalculating = false;
		bool			isDragging = false;
		bool			outOfBounds = false;

		Rectangle		mainRect;
		Rectangle		barRect;
		Color			lineColor = Color.Teal;

		Thread			thread;
		MyProgressBar	pBar;

		float			angle;
		Color			posColor;
		Color			negColor;

		public DipoleField	doc;
		public float		charge;
		public Point2D		pPos;
		public Point2D		pNeg;
		public Point2D		pFirst;
		public Point2D		pLast;

		public FormField(DipoleField doc) {
			this.doc = doc;
			// Squared by CalcField as the scale factor of each sample.
			charge = 8991.805f;
			mainRect = new Rectangle();
			barRect = new Rectangle();
			posColor = Color.FromArgb(255, 6, 6);
			negColor = Color.FromArgb(6, 6, 255);
			angle = 0f;
			InitializeComponent();
			DoubleBuffered = true;
			timer.Interval = 10;
			Closing += delegate(Object s, CancelEventArgs e) { 	// hide instead of close
				e.Cancel = true;
				Hide();
			};
			// Each tick turns the pole symbols by 3 degrees; the timer runs only while the cursor
			// is outside the box.
			timer.Tick += delegate(Object sender, EventArgs e) {
				angle += 3;
				Invalidate();
			};
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			SetDesktopLocation(0, 10);
		}

		/// <summary>
		/// Rebuilds the box, the progress bar and both charge positions from the client size, with
		/// the charges centred vertically 40 px inside each side.
		/// </summary>
		protected override void OnResize(EventArgs e) {
			int		left = ClientRectangle.X + 20;
			int		top = ClientRectangle.Y + 40;
			int		w = ClientRectangle.Width - 40;
			int		h = ClientRectangle.Height - 120;

			mainRect = new Rectangle(left, top, w, h);
			// A new bar starts hidden at value 0.
			pBar = new MyProgressBar(posColor, negColor, 0, 100);
			pBar.Rect = new Rectangle(left, top + h + 25, w, 25);
			barRect = pBar.Rect;
			barRect.Inflate(1, 1);
			pPos = new Point2D(left + 40, top + h / 2);
			pNeg = new Point2D(left + w - 40, top + h /2);
		}

		protected override void OnPaint(PaintEventArgs e) {
			Graphics	g = e.Graphics;
			g.DrawRectangle(Pens.Black, mainRect);
			// Inside the box the symbols are drawn unrotated; the angle keeps growing only while
			// the cursor is out.
			if (!outOfBounds)
				angle = 0;
			DrawPole(g, true);
			DrawPole(g, false);
			DrawPath(g);
			if (isCalculating)
				pBar.Draw(g);
		}

		void DrawPath(Graphics g) {
			Brush	brush;
			Pen		pen = new Pen(lineColor);

			if (outOfBounds) {
				pen.DashStyle = DashStyle.Dash;
				brush = new HatchBrush(HatchStyle.Percent25, lineColor, BackColor);
			} else {
				pen.DashStyle = DashStyle.Solid;
				brush = new SolidBrush(lineColor);
			}
			g.DrawLine(pen, xStart, yStart, xEnd, yEnd);
			g.FillEllipse(brush, xStart - 4, yStart - 4, 8, 8);
			g.FillEllipse(brush, xEnd - 4, yEnd - 4, 8, 8);
			g.DrawEllipse(pen, xStart - 4, yStart - 4, 8, 8);
			g.DrawEllipse(pen, xEnd - 4, yEnd - 4, 8, 8);
			pen.Dispose();
			brush.Dispose();
		}

		void DrawPole(Graphics g, bool isPositive) {
			const int	EdgeLength = 32;
			const int	HalfLength = EdgeLength/2;
			const int	BarLength = 8;
			int 		x = isPositive ? (int)pPos.x : (int)pNeg.x;
			int 		y = isPositive ? (int)pPos.y : (int)pNeg.y;
			int 		left = x - HalfLength;
			int 		top = y - HalfLength;

			// Create a new path object.
			GraphicsPath gp = new GraphicsPath();
			// Add shapes to the path object.
			gp.AddEllipse(left, top, EdgeLength, EdgeLength);
			PathGradientBrush	brush = new PathGradientBrush(gp);
			// Set center point
			brush.CenterPoint = new PointF(x - BarLength, y - BarLength);
			// Set center color
			brush.CenterColor = isPositive? Color.FromArgb(255, 230, 230) : Color.FromArgb(230, 230, 255);
			// Set surrounding colors.
			brush.SurroundColors = new Color[] {isPositive? posColor : negColor};
			// Fill an ellipse object using the PathGradientBrush object.
			g.FillEllipse(brush, left, top, EdgeLength, EdgeLength);
			g.DrawEllipse(Pens.DarkRed, left, top, EdgeLength, EdgeLength);
			Matrix	m = new Matrix();
			// The two poles spin in opposite directions about their own centres.
			m.RotateAt(isPositive? angle : -angle, new PointF(x, y));
			g.Transform = m;
			Pen		p = new Pen(Color.FromArgb(255, 230, 230), 2);
			// The horizontal bar is the minus sign; the positive pole also gets the vertical bar
			// of a plus.
			g.DrawLine(p, left + BarLength, y, x + BarLength, y);
			if (isPositive)
				g.DrawLine(p, x, y - BarLength, x, y + BarLength);
			// Resets the transform so later drawing is not rotated.
			g.ResetTransform();
			gp.Dispose();
			brush.Dispose();
			m.Dispose();
			p.Dispose();
		}
		
		protected override void OnMouseDown(MouseEventArgs e) {
			// A new drag is ignored while a run is active or when it starts outside the box.
			if (isCalculating || !mainRect.Contains(e.X, e.Y))
				return;
				
			xStart = e.X;
			yStart = e.Y;
			pFirst = new Point2D(xStart, yStart);
			isDragging = true;
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			outOfBounds = !mainRect.Contains(e.X, e.Y);
			Cursor = outOfBounds ? Cursors.No : Cursors.Cross;

			// start or stop rotating charges
			timer.Enabled = outOfBounds;

			if (isDragging) {
				xEnd = e.X;
				yEnd = e.Y;
			}
			Invalidate(mainRect);
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			// A drag released outside the box starts no run and leaves isDragging set.
			if (!isDragging || !mainRect.Contains(e.X, e.Y))
				return;

			xEnd = e.X;
			yEnd = e.Y;
			pLast = new Point2D(xEnd, yEnd);
			isDragging = false;
			// Captured here on the form's thread so the worker's callbacks can be posted back to
			// it.
			SynchronizationContext	context = SynchronizationContext.Current;	// progress is shown on the form's thread
			CalcField	calc = new CalcField(this, delegate(int count, PointF pt) {
				context.Post(delegate(Object state) { OnProgress(count, pt); }, null);
			});
			thread = new Thread(new ThreadStart(calc.Recalc));
			thread.Start();
			isCalculating = true;
			pBar.Show();
		}

		void OnProgress(int count, PointF pt) {
			const string Message = "Zero distance to electric charge\r\nLeads to infinity field";
			
			if (count == -1) {
				MessageBox.Show(Message);
				AbortThread();
				return;
			}

			// Percentage rounded up; for example, index 199 of 400 gives ceil(49.75) = 50.
			pBar.Value = (int)System.Math.Ceiling(100.0 * count / doc.GetPoints().Length);
			Invalidate(barRect);
			PointF[]	data = doc.GetPoints();
			// On failure, slots not yet reached keep their earlier values.
			data[count] = pt;
			// The last index marks a finished run.
			if (count == data.Length - 1)
				AbortThread();
		}

		/// <summary>
		/// Clears the calculating flag and hides the bar before the document signals its change, so
		/// the next paint shows no bar.
		/// </summary>
		void AbortThread() {
			isCalculating = false;
			pBar.Hide();
			Invalidate(barRect);
			doc.RaiseChange();
			thread.Abort();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer	components = null;
		System.Windows.Forms.Timer	timer;

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(7, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(237, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Drag a line (to calculate the field)";
			// 
			// FormField
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(249, 283);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormField";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Electrostatic Field";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Label label1;
	}
}
