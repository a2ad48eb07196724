using System.Windows.Forms;

namespace PlottableObjects
{
    public partial class FormAperiodic
    {
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar tbInterval;
        private System.Windows.Forms.TrackBar tbAmpl;
        private System.Windows.Forms.TrackBar tbT2;
        private System.Windows.Forms.Label tInterval;
        private System.Windows.Forms.Label tAmpl;
        private System.Windows.Forms.Label tTime2;
        private System.Windows.Forms.Label tTime1;
        private System.Windows.Forms.TrackBar tbT1;
        private Aperiodic doc;

        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbInterval = new System.Windows.Forms.TrackBar();
            this.tbAmpl = new System.Windows.Forms.TrackBar();
            this.tbT2 = new System.Windows.Forms.TrackBar();
            this.tInterval = new System.Windows.Forms.Label();
            this.tAmpl = new System.Windows.Forms.Label();
            this.tTime2 = new System.Windows.Forms.Label();
            this.tTime1 = new System.Windows.Forms.Label();
            this.tbT1 = new System.Windows.Forms.TrackBar();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmpl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbT1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.SystemColors.Info;
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.label2);
            this.panel.Controls.Add(this.label3);
            this.panel.Controls.Add(this.label4);
            this.panel.Location = new System.Drawing.Point(10, 3);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(76, 140);
            this.panel.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "T1:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(48, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "T2:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Amplification:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Time scale:";
            // 
            // tbInterval
            // 
            this.tbInterval.AutoSize = false;
            this.tbInterval.Location = new System.Drawing.Point(83, 107);
            this.tbInterval.Maximum = 100;
            this.tbInterval.Name = "tbInterval";
            this.tbInterval.Size = new System.Drawing.Size(106, 32);
            this.tbInterval.TabIndex = 29;
            this.tbInterval.TickFrequency = 50;
            this.tbInterval.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbInterval.Value = 1;
            // 
            // tbAmpl
            // 
            this.tbAmpl.AutoSize = false;
            this.tbAmpl.Location = new System.Drawing.Point(83, 75);
            this.tbAmpl.Maximum = 100;
            this.tbAmpl.Name = "tbAmpl";
            this.tbAmpl.Size = new System.Drawing.Size(106, 32);
            this.tbAmpl.TabIndex = 28;
            this.tbAmpl.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbAmpl.Value = 1;
            // 
            // tbT2
            // 
            this.tbT2.AutoSize = false;
            this.tbT2.Location = new System.Drawing.Point(83, 43);
            this.tbT2.Maximum = 100;
            this.tbT2.Name = "tbT2";
            this.tbT2.Size = new System.Drawing.Size(106, 32);
            this.tbT2.TabIndex = 27;
            this.tbT2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbT2.Value = 1;
            // 
            // tInterval
            // 
            this.tInterval.AutoSize = true;
            this.tInterval.Location = new System.Drawing.Point(191, 111);
            this.tInterval.Name = "tInterval";
            this.tInterval.Size = new System.Drawing.Size(45, 13);
            this.tInterval.TabIndex = 25;
            this.tInterval.Text = "tInterval";
            this.tInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tAmpl
            // 
            this.tAmpl.AutoSize = true;
            this.tAmpl.Location = new System.Drawing.Point(191, 79);
            this.tAmpl.Name = "tAmpl";
            this.tAmpl.Size = new System.Drawing.Size(33, 13);
            this.tAmpl.TabIndex = 24;
            this.tAmpl.Text = "tAmpl";
            this.tAmpl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tTime2
            // 
            this.tTime2.AutoSize = true;
            this.tTime2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tTime2.Location = new System.Drawing.Point(191, 47);
            this.tTime2.Name = "tTime2";
            this.tTime2.Size = new System.Drawing.Size(39, 13);
            this.tTime2.TabIndex = 23;
            this.tTime2.Text = "tTime2";
            this.tTime2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tTime1
            // 
            this.tTime1.AutoSize = true;
            this.tTime1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tTime1.Location = new System.Drawing.Point(191, 15);
            this.tTime1.Name = "tTime1";
            this.tTime1.Size = new System.Drawing.Size(39, 13);
            this.tTime1.TabIndex = 22;
            this.tTime1.Text = "tTime1";
            this.tTime1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbT1
            // 
            this.tbT1.AutoSize = false;
            this.tbT1.Location = new System.Drawing.Point(83, 11);
            this.tbT1.Maximum = 100;
            this.tbT1.Name = "tbT1";
            this.tbT1.Size = new System.Drawing.Size(106, 32);
            this.tbT1.TabIndex = 26;
            this.tbT1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbT1.Value = 1;
            // 
            // FormAperiodic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(249, 146);
            this.ControlBox = false;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.tbInterval);
            this.Controls.Add(this.tbAmpl);
            this.Controls.Add(this.tbT2);
            this.Controls.Add(this.tInterval);
            this.Controls.Add(this.tAmpl);
            this.Controls.Add(this.tTime2);
            this.Controls.Add(this.tTime1);
            this.Controls.Add(this.tbT1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAperiodic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Aperiodic transient parameters";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmpl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbT1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
