/*
 * Computes the step response of a damped second-order system and returns it as points for
 * plotting. GetPoints samples Calc over TimeInterval using the four public parameter properties.
 * ShowProperty opens a FormOscillating that edits those properties and calls RaiseChange, which
 * fires ChangeProperty so subscribers can fetch fresh points.
 */
using System;
using System.Drawing;
using IPlotClient;

namespace PlottableObjects
{
    //
    // Oscillating transient
    // --------------------------------------------
    public class Oscillating : IPlottable
    {
        FormOscillating dlg;
        /// <summary>
        /// Number of samples GetPoints produces; the constructor sets it to 300.
        /// </summary>
        int nPoints;

        //
        // Work variables
        // -----------------------------------------------
        public double TimeConst { get; set; }
        public double Decr { get; set; }
        public double K { get; set; }
        public double TimeInterval { get; set; }

        // Constructor
        // --------------------------
        public Oscillating()
        {
            TimeConst = 0.010;
            Decr = 0.08;
            K = 50;
            nPoints = 300;
            TimeInterval = 0.5;
        }

        // Properties
        // ----------------------------------------------------------------
        public string Name
        {
            get { return "Oscillating Response"; }
        }


        public string Caption
        {
            get { return "Oscillating Time Response"; }
        }

        public string Unit
        {
            get { return "t(sec)"; }
        }

        // The event
        // -----------------------------------------
        public event Action ChangeProperty;


        // Get all points at once
        // --------------------------------------------------------
        public PointF[] GetPoints()
        {
            PointF[] pts = new PointF[nPoints];
            double t = 0;
            // Dividing by 299 puts the last sample near TimeInterval; the default 0.5 gives a step
            // of about 0.00167 seconds.
            double step = (TimeInterval) / (nPoints - 1);
            for (int i = 0; i < pts.Length; i++, t += step)
            {
                pts[i].X = (float)t;
                pts[i].Y = (float)Calc(t, TimeConst, Decr, K);
            }
            return pts;
        }

        // Show property
        // -----------------------------
        public void ShowProperty()
        {
            dlg = new FormOscillating(this);
            dlg.Show();
        }

        // Destroy property
        // ------------------------------------
        public void DestroyProperty()
        {
            if (dlg != null)
            {
                // Close only hides the form because its Closing handler cancels, so Dispose is
                // what releases it.
                dlg.Close();
                dlg.Dispose();
                dlg = null;
            }
        }

        // Raise change
        // ------------------------------
        public void RaiseChange()
        {
            if (ChangeProperty != null)
                ChangeProperty();
        }

        // Calculation
        // ------------------------------------------------------------------
        double Calc(double t,     // time (sec)
            double T,           // time const (sec)
            double c,           // damping, 0<=c<1
            double k            // amplification
            )
        {
            // Damped frequency factor; for damping 0.08 it is about 0.9968.
            double Omega = Math.Sqrt(1 - c * c);
            double tt = t / T;
            double bet = tt * Omega;

            // At t = 0 the bracket is 1, so the result is 0; as t grows the exponential decays and
            // the value settles on k.
            return k * (1 - Math.Exp(-tt * c) * (Math.Cos(bet) + c * Math.Sin(bet) / Omega));
        }
    }
}
