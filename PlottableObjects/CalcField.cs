/*
 * Samples a field value at evenly spaced points along the segment from the form's pFirst to pLast,
 * one sample per slot in the document's point array. Recalc runs on a worker thread and reports
 * each sample through the callback, passing its index and a point whose X is the distance along
 * the segment. If a sample point sits on either charge, the loop stops and the callback receives
 * index -1.
 */
using System.Drawing;
using System;
using System.Threading;
using System.Windows.Forms;

namespace PlottableObjects {
	public class CalcField {
		event	Action<int, PointF>	ProgressChanged;
		FormField	dlg;

		public CalcField(FormField form, Action<int, PointF> p) {
			dlg = form;
			ProgressChanged = p;
		}

		public void Recalc() {
			Point2D		pOrg = dlg.pFirst;
			int			count = dlg.doc.GetPoints().Length;
			// The step divides the segment into count - 1 intervals so the last sample lands
			// exactly on pLast; for example, 400 points give 399 steps.
			Point2D		pStep = (dlg.pLast - dlg.pFirst) * (1f / (count - 1));
			// The step's length, so after k steps pt.X equals k times the distance between
			// neighbouring samples.
			float		dX = ! pStep;
			float		q2 = dlg.charge * dlg.charge;
			PointF		pt;

			try {
				pt = new Point(0, 0);
				for(int k = 0; k < count; ++k) {
					float	dist1 = dlg.pPos.Dist(pOrg);
					float	dist2 = dlg.pNeg.Dist(pOrg);
					float	dist1_2 = dist1 * dist1;
					float	dist2_2 = dist2 * dist2;
					// Twice the cosine of the angle between the vectors running from the positive
					// charge to the sample and from the sample to the negative charge.
					float	a = 2 * (pOrg - dlg.pPos).Cos(dlg.pNeg - pOrg);

					if (dist1 == 0 || dist2 == 0)
						throw new System.DivideByZeroException();

					// Combines both squared distances with the cosine term, scaled by the squared
					// charge.
					pt.Y = q2 * (dist1_2 + dist2_2-a) / (dist1_2 * dist2_2);
					if (ProgressChanged != null)
						ProgressChanged.Invoke(k, pt);
					pt.X += dX;
					pOrg += pStep;
					Thread.Sleep(1);
				}
			}
			catch (System.DivideByZeroException) {
				// An index of -1 tells the listener that the calculation ended early instead of
				// delivering a sample.
				if (ProgressChanged != null)
					ProgressChanged.Invoke(-1, new PointF());
			}
		}
	}
}
