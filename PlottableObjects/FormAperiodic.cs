/*
 * Tool window that edits an Aperiodic object's T1, T2, K and TimeInterval through four sliders. On
 * load, each Set method runs with first = true to copy the object's value onto its slider.
 * Afterwards, each slider's Scroll runs the same method with first = false, which turns the
 * position back into the object's value. Either way the label is refreshed and RaiseChange asks
 * subscribers to redraw.
 */
using System;
using System.Windows.Forms;

namespace PlottableObjects
{
    public partial class FormAperiodic : Form
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="doc">Даные, которые будем отображать и изменять</param>
        public FormAperiodic( Aperiodic doc ) 
        {
            this.doc = doc;

            InitializeComponent();

            this.tbT1.Scroll += (s, e) => SetTime1( tbT1.Value, false );
            this.tbT2.Scroll += (s, e) => SetTime2( tbT2.Value, false );
            this.tbAmpl.Scroll += (s, e) => SetAmpl( tbAmpl.Value, false );
            this.tbInterval.Scroll += (s, e) => SetInterval( tbInterval.Value, false );
            // Closing is cancelled and the window is only hidden, so the same instance can be
            // shown again; the Close in DestroyProperty therefore just hides it before Dispose.
            this.Closing += ( s, e ) => { e.Cancel = true; this.Hide(); };
        }

        protected override void OnLoad(EventArgs e)
        {
            // Задание начального положения на экране
            base.OnLoad( e );
            SetDesktopLocation( 0, 10 );

            SetTime1(doc.T1, true);
            SetTime2(doc.T2, true);
            SetAmpl(doc.K, true);
            SetInterval(doc.TimeInterval, true);
        }

        #region Приватное

        private void SetTime1( double d, bool first )
        {
            // The slider spans 0..100 in steps of 1/500 s, so T1 = 0.01 gives position 5; above
            // 0.2 it leaves that range.
            if (first)
                tbT1.Value = ( int ) ( d * 500 );
            else
            {
                // Position 0 is raised to 0.5, so T1 never drops below 0.001 s.
                if (d < 0.5)
                    d = 0.5;

                doc.T1 = d / 500;
            }

            tTime1.Text = String.Format( "{0:g2} c.", doc.T1 );
            doc.RaiseChange();
        }

        private void SetTime2( double d, bool first )
        {
            if (first)
                tbT2.Value = (int) (d * 500);
            else
            {
                if (d < 0.5)
                    d = 0.5;

                doc.T2 = d / 500;
            }

            tTime2.Text = String.Format( "{0:g2} c.", doc.T2 );
            doc.RaiseChange();
        }

        private void SetAmpl( double d, bool first )
        {
            if (first)
                tbAmpl.Value = (int) d;
            else
            {
                // Position 0 becomes 0.1, so K is never zero; other positions map one to one, e.g.
                // 50 gives 50.
                if (d < 0.9)
                    d = 0.1;
                doc.K = d;
            }

            tAmpl.Text = String.Format( "{0:g3}", doc.K );
            doc.RaiseChange();
        }

        private void SetInterval( double d, bool first )
        {
            if (first)
                tbInterval.Value = (int) (d * 100);
            else
            {
                // Position 0 becomes 0.5 and gives 0.005 s; 50 gives 0.5 s and 100 gives 1 s.
                if (d < 0.9)
                    d = 0.5;
                doc.TimeInterval = d / 100;
            }

            tInterval.Text = String.Format( "{0:g2} c.", doc.TimeInterval );
            doc.RaiseChange();
        }
        #endregion
    }
}
