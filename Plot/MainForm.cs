/*
 * Builds the main window: a drop-down of four plottable objects above a plot area. Choosing an
 * item detaches the previous object's change handler, closes its parameter window, plots the new
 * object, and replots whenever that object reports a change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IPlotClient;
using PlottableObjects;

namespace Plot
{
	/// <summary>
	/// Main window: picks one of the plottable objects and plots it in PlotControl.
	/// </summary>
	public class MainForm : Form
	{
		PlotControl plotControl = new PlotControl();
		ComboBox cbObjects = new ComboBox();
		IPlottable plot;

		public MainForm()
		{
			Text = "Plot";
			ClientSize = new Size(640, 480);
			plotControl.Dock = DockStyle.Fill;
			cbObjects.Dock = DockStyle.Top;
			cbObjects.DropDownStyle = ComboBoxStyle.DropDownList;
			cbObjects.DisplayMember = "Name";
			cbObjects.Items.AddRange(new object[] { new Gauss(), new Aperiodic(), new DipoleField(), new Oscillating() });
			cbObjects.SelectedIndexChanged += (s, e) => SetPlot((IPlottable)cbObjects.SelectedItem);
			Controls.Add(plotControl);
			// The fill-docked plot is added before the top-docked combo so the combo claims its
			// strip first and the plot takes the rest.
			Controls.Add(cbObjects);
		}

		void SetPlot(IPlottable p)
		{
			if (plot != null)
			{
				plot.ChangeProperty -= OnChangeProperty;
				plot.DestroyProperty();
			}
			plot = p;
			// Subscribing before ShowProperty means changes raised while the parameter window
			// opens also trigger a replot.
			plot.ChangeProperty += OnChangeProperty;
			plotControl.SetGraph(plot);
			plot.ShowProperty();
		}

		void OnChangeProperty()
		{
			plotControl.SetGraph(plot);
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
