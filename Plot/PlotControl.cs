/*
 * Hosts a Graph, rebuilding it on each resize from the new client size and reapplying the stored
 * IPlottable data; painting is passed to Graph.Draw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IPlotClient;

namespace Plot
{
	/// <summary>
	/// Is used as background window for Graph object.
	/// </summary>
	public class PlotControl : UserControl
	{
		Graph graph;
		IPlottable plot;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			AutoScaleMode = AutoScaleMode.Font;
		}

		public PlotControl() // standard constructor
		{
			InitializeComponent();
			DoubleBuffered = true;
		}

		public void SetGraph(IPlottable plot)
		{
			this.plot = plot;
			// Null restores the default plot.
			if (plot == null)
				graph.SetDefaultPlot();
			else
				graph.SetData(plot.GetPoints(), plot.Caption, plot.Unit);
		}

		protected override void OnResize(EventArgs e)
		{
			// The Graph constructor resets to the default plot, so the stored data must be set
			// again.
			graph = new Graph(ClientSize, this);
			if (plot != null) SetGraph(plot);
			base.OnResize(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			graph.Draw(e.Graphics);
			base.OnPaint(e);
		}
	}
}
