/*
 * Shows a tool window of four sliders that edit an Oscillating object's parameters. On load, each
 * setter runs with first set to true to place its slider from the object's value. Later, Scroll
 * events call the same setter with first false, which scales the slider position into the object's
 * property. Every setter then refreshes its label and calls RaiseChange.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace PlottableObjects
{
    public class FormOscillating : Form
    {
        /// <summary>
        /// Object whose properties the sliders read and write; set before any setter runs.
        /// </summary>
        private Oscillating doc;
        private Panel panel;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TrackBar tbTimeInterval;
        private TrackBar tbAmplification;
        private TrackBar tbDecr;
        private TrackBar tbTimeConst;
        private Label tInterval;
        private Label tAmpl;
        private Label tDecr;
        private Label tTimeConst;

        // Constructor
        public FormOscillating(Oscillating doc)
        {
            this.doc = doc;
            // Initialize the form
            InitializeComponent();
            tbTimeConst.Scroll += (s, e) => SetTime(tbTimeConst.Value, false);
            tbDecr.Scroll += (s, e) => SetDecr(tbDecr.Value, false);
            tbAmplification.Scroll += (s, e) => SetAmpl(tbAmplification.Value, false);
            tbTimeInterval.Scroll += (s, e) => SetInterval(tbTimeInterval.Value, false);
            Closing += (s, e) =>
                {
                    // Cancelling and hiding keeps the form and its controls alive, so it can be
                    // shown again.
                    e.Cancel = true;
                    this.Hide();
                };    // так не закрыть
        }

        // Initialization
        //-------------------------------
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Positions come from the object's values, e.g. TimeConst 0.010 gives position 5.
            SetTime(doc.TimeConst, true);
            SetDecr(doc.Decr, true);
            SetAmpl(doc.K, true);
            SetInterval(doc.TimeInterval, true);
        }

        // Set time const
        //--------------------------------------------
        void SetTime(double d, bool first)
        {
            if (first)
                tbTimeConst.Value = (int)(d * 500);
            else
            {
                // Position 0 is raised to 0.5, giving a TimeConst of 0.001 rather than zero, which
                // Calc divides by.
                if (d < 0.5) d = 0.5;
                doc.TimeConst = d / 500;
            }
            tTimeConst.Text = string.Format("{0:g2} c.", doc.TimeConst);
            doc.RaiseChange();
        }

        // Set decrement constant 
        //---------------------------------------------
        void SetDecr(double d, bool first)
        {
            if (first)
                tbDecr.Value = (int)(d * 100);
            else
            {
                // Capping at 99.9 keeps Decr at most 0.999, below 1, so the square root in Calc
                // stays positive.
                if (d > 99) d = 99.9;
                doc.Decr = d / 100;
            }
            tDecr.Text = string.Format("{0:g2}", doc.Decr);
            doc.RaiseChange();
        }

        // Set amplification
        //-------------------------------------------
        void SetAmpl(double d, bool first)
        {
            if (first)
                tbAmplification.Value = (int)d;
            else
            {
                // Position 0 becomes an amplification of 0.1.
                if (d < 0.9) d = 0.1;
                doc.K = d;
            }
            tAmpl.Text = string.Format("{0:g3}", doc.K);
            doc.RaiseChange();
        }

        // Set time interval
        //----------------------------------------
        void SetInterval(double d, bool first)
        {
            if (first)
                tbTimeInterval.Value = (int)(d * 100);
            else
            {
                // Position is TimeInterval times 100, so position 0 maps to a span of 0.005
                // instead of zero.
                if (d < 0.9) d = 0.5;
                doc.TimeInterval = d / 100;
            }
            tInterval.Text = string.Format("{0:g2} c.", doc.TimeInterval);
            doc.RaiseChange();
        }

        // Form layout
        //----------------------------------------
        private void InitializeComponent()
        {
            this.panel = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.tbTimeInterval = new TrackBar();
            this.tbAmplification = new TrackBar();
            this.tbDecr = new TrackBar();
            this.tbTimeConst = new TrackBar();
            this.tInterval = new Label();
            this.tAmpl = new Label();
            this.tDecr = new Label();
            this.tTimeConst = new Label();
            this.panel.SuspendLayout();
            ((ISupportInitialize)(this.tbTimeInterval)).BeginInit();
            ((ISupportInitialize)(this.tbAmplification)).BeginInit();
            ((ISupportInitialize)(this.tbDecr)).BeginInit();
            ((ISupportInitialize)(this.tbTimeConst)).BeginInit();
            this.SuspendLayout();
            //
            // panel
            //
            this.panel.BackColor = SystemColors.Info;
            this.panel.BorderStyle = BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.label2);
            this.panel.Controls.Add(this.label3);
            this.panel.Controls.Add(this.label4);
            this.panel.Location = new Point(4, 9);
            this.panel.Name = "panel";
            this.panel.Size = new Size(82, 128);
            this.panel.TabIndex = 21;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(62, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Time const:";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(21, 36);
            this.label2.Name = "label2";
            this.label2.Size = new Size(52, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Damping:";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(4, 68);
            this.label3.Name = "label3";
            this.label3.Size = new Size(69, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Amplification:";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 100);
            this.label4.Name = "label4";
            this.label4.Size = new Size(61, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Time scale:";
            //
            // tbTimeInterval
            //
            this.tbTimeInterval.AutoSize = false;
            this.tbTimeInterval.Location = new Point(84, 105);
            this.tbTimeInterval.Maximum = 100;
            this.tbTimeInterval.Name = "tbTimeInterval";
            this.tbTimeInterval.Size = new Size(100, 32);
            this.tbTimeInterval.TabIndex = 20;
            this.tbTimeInterval.TickFrequency = 50;
            this.tbTimeInterval.TickStyle = TickStyle.None;
            this.tbTimeInterval.Value = 1;
            //
            // tbAmplification
            //
            this.tbAmplification.AutoSize = false;
            this.tbAmplification.Location = new Point(84, 73);
            this.tbAmplification.Maximum = 100;
            this.tbAmplification.Name = "tbAmplification";
            this.tbAmplification.Size = new Size(100, 32);
            this.tbAmplification.TabIndex = 19;
            this.tbAmplification.TickStyle = TickStyle.None;
            this.tbAmplification.Value = 1;
            //
            // tbDecr
            //
            this.tbDecr.AutoSize = false;
            this.tbDecr.Location = new Point(84, 41);
            this.tbDecr.Maximum = 100;
            this.tbDecr.Name = "tbDecr";
            this.tbDecr.Size = new Size(100, 32);
            this.tbDecr.TabIndex = 18;
            this.tbDecr.TickStyle = TickStyle.None;
            this.tbDecr.Value = 1;
            //
            // tbTimeConst
            //
            this.tbTimeConst.AutoSize = false;
            this.tbTimeConst.Location = new Point(84, 9);
            this.tbTimeConst.Maximum = 100;
            this.tbTimeConst.Name = "tbTimeConst";
            this.tbTimeConst.Size = new Size(100, 32);
            this.tbTimeConst.TabIndex = 17;
            this.tbTimeConst.TickStyle = TickStyle.None;
            this.tbTimeConst.Value = 1;
            //
            // tInterval
            //
            this.tInterval.AutoSize = true;
            this.tInterval.Location = new Point(192, 109);
            this.tInterval.Name = "tInterval";
            this.tInterval.Size = new Size(45, 13);
            this.tInterval.TabIndex = 16;
            this.tInterval.Text = "tInterval";
            this.tInterval.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tAmpl
            //
            this.tAmpl.AutoSize = true;
            this.tAmpl.Location = new Point(192, 77);
            this.tAmpl.Name = "tAmpl";
            this.tAmpl.Size = new Size(33, 13);
            this.tAmpl.TabIndex = 15;
            this.tAmpl.Text = "tAmpl";
            this.tAmpl.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tDecr
            //
            this.tDecr.AutoSize = true;
            this.tDecr.ImageAlign = ContentAlignment.MiddleRight;
            this.tDecr.Location = new Point(192, 45);
            this.tDecr.Name = "tDecr";
            this.tDecr.Size = new Size(33, 13);
            this.tDecr.TabIndex = 14;
            this.tDecr.Text = "tDecr";
            this.tDecr.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tTimeConst
            //
            this.tTimeConst.AutoSize = true;
            this.tTimeConst.ImageAlign = ContentAlignment.MiddleRight;
            this.tTimeConst.Location = new Point(192, 13);
            this.tTimeConst.Name = "tTimeConst";
            this.tTimeConst.Size = new Size(60, 13);
            this.tTimeConst.TabIndex = 13;
            this.tTimeConst.Text = "tTimeConst";
            this.tTimeConst.TextAlign = ContentAlignment.MiddleLeft;
            //
            // FormOscillating
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(249, 146);
            this.ControlBox = false;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.tbTimeInterval);
            this.Controls.Add(this.tbAmplification);
            this.Controls.Add(this.tbDecr);
            this.Controls.Add(this.tbTimeConst);
            this.Controls.Add(this.tInterval);
            this.Controls.Add(this.tAmpl);
            this.Controls.Add(this.tDecr);
            this.Controls.Add(this.tTimeConst);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOscillating";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Oscillating transient parameters";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((ISupportInitialize)(this.tbTimeInterval)).EndInit();
            ((ISupportInitialize)(this.tbAmplification)).EndInit();
            ((ISupportInitialize)(this.tbDecr)).EndInit();
            ((ISupportInitialize)(this.tbTimeConst)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
