/*
 * Parameter window for a Gauss object: three 0–100 sliders edit its mean, dispersion and interval
 * through linear mappings. On load the object's values are pushed onto the sliders; afterwards
 * each scroll writes back into the object, relabels and raises a change.
 */
using System;
using System.Windows.Forms;

namespace PlottableObjects
{
  public class FormGauss : Form
  {
    System.Windows.Forms.Panel panel;
    System.Windows.Forms.Label label1;
    System.Windows.Forms.Label label2;
    System.Windows.Forms.Label label3;
    System.Windows.Forms.Label tInterval;
    System.Windows.Forms.Label tDisp;
    System.Windows.Forms.Label tMath;
    System.Windows.Forms.TrackBar tbInterval;
    System.Windows.Forms.TrackBar tbDisp;
    System.Windows.Forms.TrackBar tbMath;
    Gauss doc;

    void InitializeComponent()
    {
      this.panel = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.tInterval = new System.Windows.Forms.Label();
      this.tDisp = new System.Windows.Forms.Label();
      this.tMath = new System.Windows.Forms.Label();
      this.tbInterval = new System.Windows.Forms.TrackBar();
      this.tbDisp = new System.Windows.Forms.TrackBar();
      this.tbMath = new System.Windows.Forms.TrackBar();
      this.panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbInterval)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbDisp)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbMath)).BeginInit();
      this.SuspendLayout();
      // 
      // panel
      // 
      this.panel.BackColor = System.Drawing.SystemColors.Info;
      this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel.Controls.Add(this.label1);
      this.panel.Controls.Add(this.label2);
      this.panel.Controls.Add(this.label3);
      this.panel.Location = new System.Drawing.Point(3, 13);
      this.panel.Name = "panel";
      this.panel.Size = new System.Drawing.Size(95, 120);
      this.panel.TabIndex = 13;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(1, 8);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(92, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Math expectation:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(34, 46);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(59, 13);
      this.label2.TabIndex = 1;
      this.label2.Text = "Dispersion:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(32, 84);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(61, 13);
      this.label3.TabIndex = 2;
      this.label3.Text = "Time scale:";
      // 
      // tInterval
      // 
      this.tInterval.Location = new System.Drawing.Point(197, 101);
      this.tInterval.Name = "tInterval";
      this.tInterval.Size = new System.Drawing.Size(48, 16);
      this.tInterval.TabIndex = 12;
      this.tInterval.Text = "tInterval";
      this.tInterval.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tDisp
      // 
      this.tDisp.Location = new System.Drawing.Point(197, 61);
      this.tDisp.Name = "tDisp";
      this.tDisp.Size = new System.Drawing.Size(36, 16);
      this.tDisp.TabIndex = 11;
      this.tDisp.Text = "tDisp";
      this.tDisp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tMath
      // 
      this.tMath.Location = new System.Drawing.Point(197, 25);
      this.tMath.Name = "tMath";
      this.tMath.Size = new System.Drawing.Size(36, 16);
      this.tMath.TabIndex = 10;
      this.tMath.Text = "tMath";
      this.tMath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tbInterval
      // 
      this.tbInterval.AutoSize = false;
      this.tbInterval.LargeChange = 1;
      this.tbInterval.Location = new System.Drawing.Point(99, 97);
      this.tbInterval.Maximum = 100;
      this.tbInterval.Name = "tbInterval";
      this.tbInterval.Size = new System.Drawing.Size(104, 28);
      this.tbInterval.TabIndex = 9;
      this.tbInterval.TickFrequency = 0;
      this.tbInterval.TickStyle = System.Windows.Forms.TickStyle.None;
      this.tbInterval.Value = 2;
      // 
      // tbDisp
      // 
      this.tbDisp.AutoSize = false;
      this.tbDisp.Location = new System.Drawing.Point(99, 57);
      this.tbDisp.Maximum = 100;
      this.tbDisp.Name = "tbDisp";
      this.tbDisp.Size = new System.Drawing.Size(104, 28);
      this.tbDisp.TabIndex = 8;
      this.tbDisp.TickFrequency = 10;
      this.tbDisp.TickStyle = System.Windows.Forms.TickStyle.None;
      this.tbDisp.Value = 1;
      // 
      // tbMath
      // 
      this.tbMath.AutoSize = false;
      this.tbMath.Location = new System.Drawing.Point(99, 21);
      this.tbMath.Maximum = 100;
      this.tbMath.Name = "tbMath";
      this.tbMath.Size = new System.Drawing.Size(104, 28);
      this.tbMath.TabIndex = 7;
      this.tbMath.TickFrequency = 10;
      this.tbMath.TickStyle = System.Windows.Forms.TickStyle.None;
      // 
      // FormGauss
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(249, 144);
      this.ControlBox = false;
      this.Controls.Add(this.panel);
      this.Controls.Add(this.tInterval);
      this.Controls.Add(this.tDisp);
      this.Controls.Add(this.tMath);
      this.Controls.Add(this.tbInterval);
      this.Controls.Add(this.tbDisp);
      this.Controls.Add(this.tbMath);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormGauss";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Gauss Distribution";
      this.panel.ResumeLayout(false);
      this.panel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbInterval)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbDisp)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbMath)).EndInit();
      this.ResumeLayout(false);
    }
    public FormGauss(Gauss doc)
    {
      this.doc = doc;
      InitializeComponent();

      tbMath.Scroll += (s, e) => { SetMath(tbMath.Value, false); };
      tbDisp.Scroll += (s, e) => { SetDisp(tbDisp.Value, false); };
      tbInterval.Scroll += (s, e) => { SetInterval(tbInterval.Value, false); };

      // Closing is cancelled and the window hidden, so this instance keeps its slider positions
      // when shown again.
      Closing += (s, e) => { e.Cancel = true; Hide(); };
    }
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      SetDesktopLocation(0, 10);

      SetMath(doc.M, true);
      SetDisp(doc.D, true);
      SetInterval(doc.Interval, true);
    }
    void SetMath(double d, bool first)
    {
      // Slider spans the interval around zero: with Interval 2 and value 75, M = 2 × (0.75 − 0.5)
      // = 0.5.
      if (first) tbMath.Value = (int)((d / doc.Interval + 0.5) * tbMath.Maximum);
      else doc.M = doc.Interval * (d / tbMath.Maximum - 0.5);

      tMath.Text = string.Format("{0:g3}", doc.M);
      doc.RaiseChange();
    }
    void SetDisp(double d, bool first)
    {
      // Maximum / 2 is the integer 50, so value 49 gives D = 0.02 + 0.98 = 1.0.
      if (first) tbDisp.Value = (int)((d - 0.02) * (tbDisp.Maximum / 2));
      else doc.D = 0.02 + d / (tbDisp.Maximum / 2);

      tDisp.Text = string.Format("{0:g2}", doc.D);
      doc.RaiseChange();
    }
    void SetInterval(double d, bool first)
    {
      // Value 10 gives Interval = 0.5 + 0.5 = 1.0; the load branch inverts this, truncating to
      // int.
      if (first) tbInterval.Value = (int)((d - 0.5) * 20);
      else  doc.Interval = 0.5 + d * 0.05;

      tInterval.Text = string.Format("{0:g}", doc.Interval);
      doc.RaiseChange();
    }
  }
}
