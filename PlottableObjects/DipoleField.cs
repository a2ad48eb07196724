/*
 * Plottable item that owns the sample buffer, opens a FormField editor that fills it, and notifies
 * the host through ChangeProperty once the buffer is updated.
 */
using System.Drawing;
using System;
using IPlotClient;

namespace PlottableObjects {
	public class DipoleField : IPlottable {
		FormField	dlg;
		PointF[]	points;

		public DipoleField() {
			// The array length sets how many samples CalcField computes per run.
			points = new PointF[400];
		}

		public event Action ChangeProperty;

		public void ShowProperty() {
			dlg = new FormField(this);
			dlg.Show();
		}

		public void DestroyProperty() {
			if (dlg != null) {
				dlg.Close();
				dlg.Dispose();
				dlg = null;
			}
		}

		/// <summary>
		/// Invoked by FormField after a run ends, so listeners reread GetPoints.
		/// </summary>
		public void RaiseChange() {
			if (ChangeProperty != null)
				ChangeProperty.Invoke();
		}

		public PointF[] GetPoints() {
			return points;
		}

		public string Name {
		    get { return "Dipole Field"; }
		}

		public string Caption {
		    get { return "Electrostatic Dipole Field (V/m)"; }
		}

		public string Unit {
		    get { return "mm"; }
		}
	}
}
