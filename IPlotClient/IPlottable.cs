using System;
using System.Drawing;

namespace IPlotClient
{
	/// <summary>
	/// An object that PlotControl can plot, with its own parameter window.
	/// </summary>
	public interface IPlottable
	{
		string Name { get; }
		string Caption { get; }
		string Unit { get; }
		event Action ChangeProperty;
		PointF[] GetPoints();
		void ShowProperty();
		void DestroyProperty();
	}
}
