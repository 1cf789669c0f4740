/*
 * A WinForms progress window that the caller updates directly from the thread doing the work. The
 * static Show helpers build the form, choose whether the Cancel button and the
 * currently-processing row stay, show it and return it. The caller then sets CurrentValue, calls
 * Increment or sets CurrentlyProcessing as work advances. Each update repaints its labels and
 * calls Application.DoEvents so the form paints and takes clicks between steps. CurrentValue also
 * estimates the time left from the time elapsed since the form was built. Cancel closes the form
 * and raises CancelPressed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Splash form showing the progress of a long running operation.
    /// </summary>
    public class ProgressSplash : Form
    {
        private System.Windows.Forms.ProgressBar ProgressBarMain;
        private System.Windows.Forms.Label LabelMain;
        private System.Windows.Forms.Label LabelName;
        private Label LabelTimeLeftLabel;
        private Label LabelTimeLeft;
        private Label LabelCurrentLabel;
        private Label LabelCurrent;
        private Button ButtonCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set in the constructor and used as the baseline for the time estimate, so time before
        /// Show is counted too.
        /// </summary>
        private DateTime _startTime;

        /// <summary>
        /// Creates a new splash form with the specified name and maximum value
        /// and returns it.
        /// </summary>
        public static ProgressSplash Show(string pName, int pMax)
        {
            // Hides both the Cancel button and the currently-processing row.
            return Show(false, pName, pMax);
        }
        public static ProgressSplash Show(bool pShowCurrent, string pName, int pMax)
        {
            // Cancel stays hidden. Only the three-flag overload can show it.
            return Show(false, pShowCurrent, pName, pMax);
        }
        public static ProgressSplash Show(bool pShowCancel, bool pShowCurrent, string pName, int pMax)
        {
            ProgressSplash lRet = new ProgressSplash(pShowCancel, pShowCurrent);
            lRet.LabelName.Text = pName;
            // Maximum must be set before CurrentValue. Setting CurrentValue to 0 writes "0 / max"
            // into the label and skips the time estimate.
            lRet.MaximumValue = pMax;
            lRet.CurrentValue = 0;
            lRet.TopLevel = true;
            lRet.Show();
            lRet.Refresh();
            return lRet;
        }

        public static ProgressSplash ShowIndeterminate(string name)
        {
            ProgressSplash lRet = new ProgressSplash(false, false);
            lRet.LabelName.Text = name;
            // Marquee mode has no values, so the progress and time labels are blanked and
            // CurrentValue is never set.
            lRet.ProgressBarMain.Style = ProgressBarStyle.Marquee;
            lRet.LabelMain.Text = string.Empty;
            lRet.LabelTimeLeft.Text = string.Empty;
            lRet.LabelTimeLeftLabel.Text = string.Empty;
            lRet.TopLevel = true;
            lRet.Show();
            lRet.Refresh();
            return lRet;
        }

        /// <summary>
        /// MinimumValue property.
        /// Sets/gets the minimum value on the progress bar.
        /// </summary>
        public int MinimumValue
        {
            get { return this.ProgressBarMain.Minimum; }
            set { this.ProgressBarMain.Minimum = value; }
        }

        /// <summary>
        /// MaximumValue property.
        /// Sets/gets the maximum value on the progress bar.
        /// </summary>
        public int MaximumValue
        {
            get { return this.ProgressBarMain.Maximum; }
            set { this.ProgressBarMain.Maximum = value; }
        }

        /// <summary>
        /// CurrentValue property.
        /// Sets/gets the current value (progress) on the progress bar.
        /// </summary>
        public int CurrentValue
        {
            get { return this.ProgressBarMain.Value; }
            set
            {
                // ProgressBar throws ArgumentOutOfRangeException for a value outside
                // Minimum..Maximum, so an Increment past the maximum fails here before any label
                // changes.
                this.ProgressBarMain.Value = value;
                this.LabelMain.Text = "Current Progress: " + ProgressBarMain.Value + " / " + ProgressBarMain.Maximum;
                LabelMain.Refresh();
                if (ProgressBarMain.Value > 0)
                {
                    long diff = (DateTime.Now - _startTime).Ticks;
                    // Projected total time is elapsed time × Maximum / Value, and the remaining
                    // time is that total minus elapsed. For example, 30 s elapsed at 25 of 100
                    // gives 120 s total, shown as 0 hours, 1 minutes, 30 seconds.
                    long time = diff * ProgressBarMain.Maximum / ProgressBarMain.Value;
                    TimeSpan remaining = new TimeSpan(time - diff);
                    LabelTimeLeft.Text = remaining.Hours + " hours, " + remaining.Minutes + " minutes, " + remaining.Seconds + " seconds";
                    LabelTimeLeft.Refresh();
                }
                // Pumps pending messages so the form can paint. A Cancel click, and so
                // CancelPressed, can therefore be handled during this setter.
                Application.DoEvents();
            }
        }

        public string CurrentlyProcessing
        {
            get { return LabelCurrent.Text; }
            set
            {
                LabelCurrent.Text = value;
                LabelCurrent.Refresh();
                Application.DoEvents();
            }
        }

        public event EventHandler CancelPressed;

        /// <summary>
        /// ProgressSplash Constructor.
        /// </summary>
        public ProgressSplash(): this(false)
        {
        }

        /// <summary>
        /// ProgressSplash Constructor.
        /// </summary>
        public ProgressSplash(bool pShowCurrent) : this(false, pShowCurrent)
        {
            
        }
        
        /// <summary>
        /// InitializeComponent must run first because it creates the labels and button that the
        /// lines below hide and measure.
        /// </summary>
        public ProgressSplash(bool pShowCancel, bool pShowCurrent)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            _startTime = DateTime.Now;

            if (!pShowCurrent)
            {
                LabelCurrentLabel.Visible = false;
                LabelCurrent.Visible = false;
                // The form shrinks by the height of each hidden control so that no empty strip is
                // left.
                Height -= LabelCurrent.Height;
            }
            if (!pShowCancel)
            {
                ButtonCancel.Visible = false;
                Height -= ButtonCancel.Height;
            }
        }

        /// <summary>
        /// Goes through CurrentValue, so the labels, the time estimate and DoEvents all update as
        /// for a direct set.
        /// </summary>
        public void Increment(int pNum)
        {
            CurrentValue += pNum;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ProgressBarMain = new System.Windows.Forms.ProgressBar();
            this.LabelMain = new System.Windows.Forms.Label();
            this.LabelName = new System.Windows.Forms.Label();
            this.LabelTimeLeftLabel = new System.Windows.Forms.Label();
            this.LabelTimeLeft = new System.Windows.Forms.Label();
            this.LabelCurrentLabel = new System.Windows.Forms.Label();
            this.LabelCurrent = new System.Windows.Forms.Label();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ProgressBarMain
            // 
            this.ProgressBarMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProgressBarMain.Location = new System.Drawing.Point(8, 32);
            this.ProgressBarMain.Name = "ProgressBarMain";
            this.ProgressBarMain.Size = new System.Drawing.Size(492, 23);
            this.ProgressBarMain.TabIndex = 0;
            // 
            // LabelMain
            // 
            this.LabelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelMain.Location = new System.Drawing.Point(288, 8);
            this.LabelMain.Name = "LabelMain";
            this.LabelMain.Size = new System.Drawing.Size(208, 20);
            this.LabelMain.TabIndex = 1;
            this.LabelMain.Text = "Current Progress: 111/8888";
            this.LabelMain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelName
            // 
            this.LabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelName.Location = new System.Drawing.Point(8, 8);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(280, 20);
            this.LabelName.TabIndex = 3;
            this.LabelName.Text = "\"Name\"";
            this.LabelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelTimeLeftLabel
            // 
            this.LabelTimeLeftLabel.Location = new System.Drawing.Point(8, 56);
            this.LabelTimeLeftLabel.Name = "LabelTimeLeftLabel";
            this.LabelTimeLeftLabel.Size = new System.Drawing.Size(120, 20);
            this.LabelTimeLeftLabel.TabIndex = 4;
            this.LabelTimeLeftLabel.Text = "Estimated Time Left:";
            this.LabelTimeLeftLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // LabelTimeLeft
            // 
            this.LabelTimeLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelTimeLeft.Location = new System.Drawing.Point(128, 56);
            this.LabelTimeLeft.Name = "LabelTimeLeft";
            this.LabelTimeLeft.Size = new System.Drawing.Size(372, 20);
            this.LabelTimeLeft.TabIndex = 5;
            this.LabelTimeLeft.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // LabelCurrentLabel
            // 
            this.LabelCurrentLabel.Location = new System.Drawing.Point(8, 80);
            this.LabelCurrentLabel.Name = "LabelCurrentLabel";
            this.LabelCurrentLabel.Size = new System.Drawing.Size(120, 20);
            this.LabelCurrentLabel.TabIndex = 6;
            this.LabelCurrentLabel.Text = "Currently Processing:";
            this.LabelCurrentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelCurrent
            // 
            this.LabelCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelCurrent.Location = new System.Drawing.Point(128, 80);
            this.LabelCurrent.Name = "LabelCurrent";
            this.LabelCurrent.Size = new System.Drawing.Size(372, 20);
            this.LabelCurrent.TabIndex = 7;
            this.LabelCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(8, 104);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(115, 23);
            this.ButtonCancel.TabIndex = 8;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ProgressSplash
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(506, 130);
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.LabelCurrent);
            this.Controls.Add(this.LabelCurrentLabel);
            this.Controls.Add(this.LabelTimeLeft);
            this.Controls.Add(this.LabelTimeLeftLabel);
            this.Controls.Add(this.LabelName);
            this.Controls.Add(this.LabelMain);
            this.Controls.Add(this.ProgressBarMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private void OnCancelPressed()
        {
            if (CancelPressed != null)
            {
                CancelPressed(this, EventArgs.Empty);
            }
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // The form is closed before CancelPressed is raised, so handlers see an already closed
            // form.
            Close();
            OnCancelPressed();
        }
    }
}
