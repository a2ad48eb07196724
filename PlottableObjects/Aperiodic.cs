/*
 * Models the step response of a second-order aperiodic link and serves it to the plotting host
 * through IPlottable. GetPoints samples Calc over TimeInterval using the current T1, T2 and K. The
 * FormAperiodic window opened by ShowProperty writes those properties and calls RaiseChange, which
 * fires ChangeProperty so the host can fetch fresh points.
 */
using System;
using System.Drawing;
using IPlotClient;

namespace PlottableObjects
{
    public class Aperiodic : IPlottable
    {
        private FormAperiodic dlg;
        /// <summary>
        /// Backing delegate for ChangeProperty, held as a field so RaiseChange can invoke it.
        /// </summary>
        private Action changeProperty;
        private double time1;
        private double time2;
        private double ampl;
        private double interval;
        private int nPoints;

        public double T1 { get { return time1; } set { time1 = value; } }
        public double T2 { get { return time2; } set { time2 = value; } }
        public double K { get { return ampl; } set { ampl = value; } }
        public double TimeInterval { get { return interval; } set { interval = value; } }
        
        public event Action ChangeProperty
        {
            add { changeProperty += value; }
            remove { changeProperty -= value; }
        }
        
        /// <summary>
        /// Конструктор
        /// </summary>
        public Aperiodic()
        {
            T1 = 0.01;
            T2 = 0.05;
            K = 50;
            TimeInterval = 0.5;
            nPoints = 300;
        }

        #region Реализация IPlottable
        public string Name { get { return "Aperiodic Response"; } }

        public string Caption { get { return "Aperiodic Time Response"; } }

        public string Unit { get { return "t(sec)"; } }

        public PointF[] GetPoints()
        {
            PointF[] points = new PointF[nPoints];
            double t = 0;
            // Dividing by nPoints - 1 puts the first point at t = 0 and the last at TimeInterval;
            // with 300 points over 0.5 s, dt ≈ 0.00167 s.
            double dt = TimeInterval / (nPoints - 1);
            for (int i = 0; i < points.Length; i++, t += dt)
                {
                points[i].X = ( float ) t;
                points[i].Y = ( float ) Calc( t, T1, T2, K );
                }
            return points;
        }

        public void ShowProperty()
        {
            dlg = new FormAperiodic( this );
            dlg.Show();
        }

        public void DestroyProperty()
        {
            // The null check lets this run before any ShowProperty, or a second time.
            if (dlg != null)
                {
                dlg.Close();
                dlg.Dispose();
                dlg = null;
                }
        }
        #endregion

        public void RaiseChange()
        {
            if (changeProperty != null)
                changeProperty();
        }

        #region Приватное
        private double Calc( double t, double T1, double T2, double k )
        {
            // For T1 ≠ T2 the response is k·(1 + (T2·e^(−t/T2) − T1·e^(−t/T1))/(T1 − T2)), which
            // starts at 0 when t = 0 and tends to k, i.e. 50 with the defaults. Only exact
            // equality takes the repeated-root branch.
            double Ki = T1 - T2;
            double t1 = t / T1;
            if (Ki == 0)
                return ( k * (
                    1 - ( 1 + t1 ) * Math.Exp( -t1 ) ) );
            else
                return ( k * ( 1 +
                    ( T2 * Math.Exp( -t / T2 ) - T1 * Math.Exp( -t / T1 ) ) / Ki ) );
        }
        #endregion
    }
}
