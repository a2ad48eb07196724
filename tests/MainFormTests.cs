/*
 * Drives the main window through its private members using reflection. Each test builds and shows
 * a fresh window, selects objects through the combo, and moves sliders or simulates mouse drags by
 * calling protected On* handlers. After each step it pumps the message loop with DoEvents so
 * handlers and repaints run. It then reads the plotted graph's points, title and size. The
 * assembly attribute runs these tests one at a time.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IPlotClient;
using PlottableObjects;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Plot.Tests
{
	/// <summary>
	/// Drives the main window as a user would: picks objects and moves their sliders.
	/// </summary>
	public class MainFormTests : IDisposable
	{
		MainForm main = new MainForm();

		public MainFormTests()
		{
			main.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			// Every item's window is destroyed, not just the selected one, since any of them may
			// have been shown during the test.
			foreach (IPlottable p in Combo.Items) p.DestroyProperty();
			main.Dispose();
		}

		static object Field(object o, string name)
		{
			// Public fields are included so an event's backing delegate, such as ChangeProperty,
			// can be read as a field.
			return o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		static void Call(object o, string method, object arg)
		{
			// Only non-public instance methods are found, which fits the protected On* handlers
			// used to fake user input.
			o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new[] { arg });
			Application.DoEvents();
		}

		ComboBox Combo { get { return (ComboBox)Field(main, "cbObjects"); } }
		object Graph { get { return Field(Field(main, "plotControl"), "graph"); } }
		PointF[] Points { get { return (PointF[])Field(Graph, "points"); } }
		string Title { get { return (string)Field(Graph, "title"); } }

		IPlottable Pick(string name)
		{
			// Selecting the item raises SelectedIndexChanged, which runs SetPlot; DoEvents lets
			// the window appear before the asserts.
			Combo.SelectedItem = Combo.Items.Cast<IPlottable>().First(p => p.Name == name);
			Application.DoEvents();
			IPlottable plot = (IPlottable)Combo.SelectedItem;
			Assert.Equal(plot.Caption, Title);
			Assert.True(Dialog(plot).Visible);
			return plot;
		}

		static Form Dialog(IPlottable plot)
		{
			return (Form)Field(plot, "dlg");
		}

		PointF[] Slide(IPlottable plot, string slider, int value)
		{
			PointF[] before = Points;
			TrackBar tb = (TrackBar)Dialog(plot).Controls[slider];
			// Setting Value in code does not raise Scroll, so OnScroll is called explicitly to
			// reach the form's Scroll handlers.
			tb.Value = value;
			Call(tb, "OnScroll", EventArgs.Empty);
			Assert.NotEqual(before, Points);
			return Points;
		}

		[Fact]
		public void StartShowsDefaultPlotAndOffersFourObjects()
		{
			Assert.Equal("Default Plot", Title);
			Assert.Equal(new[] { "Gauss Distribution", "Aperiodic Response", "Dipole Field", "Oscillating Response" },
				Combo.Items.Cast<IPlottable>().Select(p => p.Name));
		}

		[Fact]
		public void GaussSlidersReplot()
		{
			IPlottable gauss = Pick("Gauss Distribution");
			PointF[] pts = Slide(gauss, "tbMath", 75);
			Assert.Equal(0.75, pts.OrderBy(p => p.Y).Last().X, 0.02);
			pts = Slide(gauss, "tbDisp", 49);
			// Slider value 49 maps to D = 1.0, and a normal density with σ = 1 peaks at 1/√(2π) ≈
			// 0.399.
			Assert.Equal(1 / Math.Sqrt(2 * Math.PI), pts.Max(p => p.Y), 3);
			pts = Slide(gauss, "tbInterval", 10);
			// Slider value 10 maps to Interval = 1.0, so the points must span −0.5 to 0.5.
			Assert.Equal(-0.5, pts[0].X, 3);
			Assert.Equal(0.5, pts.Last().X, 3);
		}

		[Fact]
		public void GaussPlotsUnitDensityAndKeepsMathSliderOnRepick()
		{
			IPlottable gauss = Pick("Gauss Distribution");
			PointF[] pts = gauss.GetPoints();
			// The expected peak is the density of a normal distribution with σ = 0.5, about 0.798.
			Assert.Equal(1 / (0.5 * Math.Sqrt(2 * Math.PI)), pts.Max(p => p.Y), 3);
			double area = 0;
			// Trapezoid rule over consecutive points; 0.997 is the mass of a normal distribution
			// within three standard deviations of its mean.
			for (int i = 1; i < pts.Length; i++) area += (pts[i].X - pts[i - 1].X) * (pts[i].Y + pts[i - 1].Y) / 2;
			Assert.Equal(0.997, area, 2);

			Slide(gauss, "tbMath", 75);
			Pick("Aperiodic Response");
			Pick("Gauss Distribution");
			Assert.Equal(75, ((TrackBar)Dialog(gauss).Controls["tbMath"]).Value);
		}

		[Fact]
		public void AperiodicStartsAtZeroTendsToKAndSlidersReplot()
		{
			IPlottable aperiodic = Pick("Aperiodic Response");
			Assert.Equal(0, Points[0].Y, 3);
			Assert.Equal(50, Points.Last().Y, 1);
			Slide(aperiodic, "tbT1", 20);
			Slide(aperiodic, "tbT2", 10);
			Assert.Equal(20, Slide(aperiodic, "tbAmpl", 20).Last().Y, 1);
			Assert.Equal(1, Slide(aperiodic, "tbInterval", 100).Last().X, 3);
		}

		[Fact]
		public void OscillatingOvershootsKAndSlidersReplot()
		{
			IPlottable oscillating = Pick("Oscillating Response");
			Assert.Equal(0, Points[0].Y, 3);
			Assert.True(Points.Max(p => p.Y) > 50);
			Slide(oscillating, "tbTimeConst", 20);
			Slide(oscillating, "tbDecr", 90);
			Assert.Equal(20, Slide(oscillating, "tbAmplification", 20).Last().Y, 1);
			Assert.Equal(1, Slide(oscillating, "tbTimeInterval", 100).Last().X, 3);
		}

		void Drag(Form form, Point from, Point to)
		{
			Call(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
			Call(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
			Call(form, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
		}

		[Fact]
		public void DipoleFieldComputesDraggedLineOnThreadAndPlotsIt()
		{
			IPlottable field = Pick("Dipole Field");
			bool changed = false;
			int thread = 0;
			field.ChangeProperty += () => { changed = true; thread = Thread.CurrentThread.ManagedThreadId; };
			Form form = Dialog(field);
			Rectangle rect = (Rectangle)Field(form, "mainRect");
			Assert.False(rect.IsEmpty);
			Drag(form, new Point(rect.Left + 5, rect.Top + 5), new Point(rect.Right - 5, rect.Bottom - 5));
			MyProgressBar bar = (MyProgressBar)Field(form, "pBar");
			Assert.True(bar.Visible);
			// The field line is computed in the background, so the test keeps pumping messages for
			// up to 20 seconds until ChangeProperty fires.
			for (DateTime end = DateTime.Now.AddSeconds(20); !changed && DateTime.Now < end; )
				Application.DoEvents();
			Assert.True(changed);
			// The handler must run on the test's UI thread, meaning the result is marshalled back
			// before the event is raised.
			Assert.Equal(Thread.CurrentThread.ManagedThreadId, thread);
			Assert.False(bar.Visible);
			Assert.Equal(400, Points.Length);
			Assert.True(Points.All(p => p.Y > 0));
		}

		[Fact]
		public void DipoleFieldLineFromChargeShowsZeroDistanceMessage()
		{
			Form form = Dialog(Pick("Dipole Field"));
			Point2D charge = (Point2D)Field(form, "pPos");
			string text = null;
			bool onFormThread = false;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true };
			timer.Tick += delegate
			{
				// The timer tick runs inside the message box's modal loop, finds the box among
				// open forms, reads its text and closes it.
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
				if (box == null) return;
				onFormThread = !box.InvokeRequired;
				text = (string)Field(box, "msgbox_text");
				box.Invoke(new Action(box.Close));
			};
			// Starting the drag exactly on the charge position must produce the zero-distance
			// message.
			Drag(form, charge.ToInt(), new Point(charge.ToInt().X + 50, charge.ToInt().Y));
			for (DateTime end = DateTime.Now.AddSeconds(20); text == null && DateTime.Now < end; )
				Application.DoEvents();
			timer.Dispose();
			Assert.StartsWith("Zero distance to electric charge", text);
			Assert.True(onFormThread);
		}

		[Fact]
		public void SwitchingClosesPreviousWindowAndResizeRelaysGraph()
		{
			IPlottable gauss = Pick("Gauss Distribution");
			Form gaussForm = Dialog(gauss);
			IPlottable aperiodic = Pick("Aperiodic Response");
			Assert.True(gaussForm.IsDisposed);
			// A null backing delegate shows the main form removed its handler when switching away.
			Assert.Null(Field(gauss, "ChangeProperty"));

			object graph = Graph;
			main.ClientSize = new Size(800, 600);
			Application.DoEvents();
			// Resizing replaces the graph object rather than updating it in place.
			Assert.NotSame(graph, Graph);
			Control plotControl = (Control)Field(main, "plotControl");
			// The graph's size is one pixel smaller than the control in each dimension.
			Assert.Equal(new SizeF(plotControl.Width - 1, plotControl.Height - 1), (SizeF)Field(Graph, "size"));
			Assert.Equal(aperiodic.Caption, Title);
		}
	}
}
