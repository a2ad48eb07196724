/*
 * Samples the normal probability density with mean M and standard deviation D at evenly spaced
 * points across a span of width Interval centred on zero. ShowProperty opens a FormGauss dialog
 * bound to this object, and DestroyProperty closes and releases it. RaiseChange invokes
 * ChangeProperty when it has subscribers.
 */
using System;
using System.Drawing;
using IPlotClient;

namespace PlottableObjects
{
  public class Gauss : IPlottable
  {
    FormGauss dlg;
    int nPoints;
    double m, d;
    double interval;

    public double M { get { return m; } set { m = value; } }
    public double D { get { return d; } set { d = value; } }
    public double Interval { get { return interval; } set { interval = value; } }
    public Gauss()
    {
      M = 0;
      D = 0.5;
      Interval = 3;
      nPoints = 300;
    }
    public string Name
    {
      get { return "Gauss Distribution"; }
    }
    public string Caption
    {
      get { return "Normal Distribution Law of Probability Density"; }
    }
    public string Unit
    {
      get { return "relative"; }
    }
    public event Action ChangeProperty;

    public PointF[] GetPoints()
    {
      PointF[] pp = new PointF[nPoints];
      var t = -interval/2;
      // Dividing by nPoints - 1 puts the last sample at +interval/2; the defaults give -1.5 to 1.5
      // in steps of about 0.01.
      var dt = interval/(nPoints - 1);

      for (int i = 0; i < pp.Length; i++, t += dt)
      {
        pp[i].X = (float)t;
        pp[i].Y = (float)Calc(t);
      }
      return pp;
    }
    double Calc(double x)
    {
      // At x = m the result is 1/(d·√(2π)), about 0.798 for the default d of 0.5.
      x = (x - m) / d;
      return Math.Exp(-x * x / 2) / (d * Math.Sqrt(2 * Math.PI));
    }

    public void ShowProperty()
    {
      dlg = new FormGauss(this);
      dlg.Show();
    }

    public void DestroyProperty()
    {
      if (dlg != null)
      {
        dlg.Close();
        dlg.Dispose();
        dlg = null;
      }
    }
    public void RaiseChange()
    {
      if (ChangeProperty != null) ChangeProperty();
    }
  }
}
