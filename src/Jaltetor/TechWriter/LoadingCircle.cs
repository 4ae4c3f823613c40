/*
 * The spinner shown while the main window or a wizard page waits for a background task: a ring of
 * NumberSpoke spokes drawn from InnerCircleRadius to OuterCircleRadius around the control's
 * centre. While Active, a timer moves the darkest spoke on by one every RotationSpeed
 * milliseconds, and the spokes behind it fade out towards the control's background. StylePreset
 * sets the spoke count, thickness and radii of a known look in one step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Jaltetor.TechWriter
{
    public class LoadingCircle : Control
    {
        /// <summary>
        /// The looks StylePreset can give the spinner; Custom leaves the values as they are.
        /// </summary>
        public enum StylePresets
        {
            MacOSX,
            Custom
        }

        public LoadingCircle()
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        #region Component Designer generated code

        private IContainer components;
        private Timer mTimer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.mTimer = new Timer(this.components);
            this.mTimer.Interval = 80;
            this.mTimer.Tick += new EventHandler(this.mTimer_Tick);
        }
        #endregion

        private Color mColor = Color.DarkGray;
        private int mInnerCircleRadius = 5;
        private int mOuterCircleRadius = 11;
        private int mNumberSpoke = 12;
        private int mSpokeThickness = 2;
        private int mPosition;
        private StylePresets mStylePreset = StylePresets.Custom;

        /// <summary>
        /// Turns the spinner on or off; a stopped spinner keeps its last picture.
        /// </summary>
        [DefaultValue(false)]
        public bool Active
        {
            get
            {
                return this.mTimer.Enabled;
            }
            set
            {
                this.mTimer.Enabled = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The colour of the leading spoke.
        /// </summary>
        public Color Color
        {
            get
            {
                return this.mColor;
            }
            set
            {
                this.mColor = value;
                this.Invalidate();
            }
        }

        public int InnerCircleRadius
        {
            get
            {
                return this.mInnerCircleRadius;
            }
            set
            {
                this.mInnerCircleRadius = value;
                this.Invalidate();
            }
        }

        public int OuterCircleRadius
        {
            get
            {
                return this.mOuterCircleRadius;
            }
            set
            {
                this.mOuterCircleRadius = value;
                this.Invalidate();
            }
        }

        public int NumberSpoke
        {
            get
            {
                return this.mNumberSpoke;
            }
            set
            {
                this.mNumberSpoke = value;
                this.mPosition = 0;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Milliseconds between two steps of the spinner.
        /// </summary>
        public int RotationSpeed
        {
            get
            {
                return this.mTimer.Interval;
            }
            set
            {
                this.mTimer.Interval = value;
            }
        }

        public int SpokeThickness
        {
            get
            {
                return this.mSpokeThickness;
            }
            set
            {
                this.mSpokeThickness = value;
                this.Invalidate();
            }
        }

        public StylePresets StylePreset
        {
            get
            {
                return this.mStylePreset;
            }
            set
            {
                this.mStylePreset = value;
                if (value == StylePresets.MacOSX)
                {
                    this.mNumberSpoke = 12;
                    this.mSpokeThickness = 2;
                    this.mInnerCircleRadius = 5;
                    this.mOuterCircleRadius = 11;
                    this.mPosition = 0;
                }
                this.Invalidate();
            }
        }

        private void mTimer_Tick(object sender, EventArgs e)
        {
            this.mPosition = (this.mPosition + 1) % this.mNumberSpoke;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.mNumberSpoke <= 0)
            {
                return;
            }

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            PointF centre = new PointF(this.Width / 2f, this.Height / 2f);
            Color background = this.BackColor;

            // Spoke i steps behind the leading spoke fades a further 1/NumberSpoke of the way to
            // the background, so the ring seems to turn in the direction the lead moves.
            for (int i = 0; i < this.mNumberSpoke; i++)
            {
                int spoke = (this.mPosition - i + this.mNumberSpoke) % this.mNumberSpoke;
                double angle = 2 * Math.PI * spoke / this.mNumberSpoke;
                float cos = (float) Math.Cos(angle);
                float sin = (float) Math.Sin(angle);
                float fade = (float) i / this.mNumberSpoke;
                Color color = Color.FromArgb(
                    (int) (this.mColor.R + (background.R - this.mColor.R) * fade),
                    (int) (this.mColor.G + (background.G - this.mColor.G) * fade),
                    (int) (this.mColor.B + (background.B - this.mColor.B) * fade));

                using (Pen pen = new Pen(color, this.mSpokeThickness))
                {
                    pen.StartCap = LineCap.Round;
                    pen.EndCap = LineCap.Round;
                    e.Graphics.DrawLine(pen,
                        centre.X + this.mInnerCircleRadius * cos, centre.Y + this.mInnerCircleRadius * sin,
                        centre.X + this.mOuterCircleRadius * cos, centre.Y + this.mOuterCircleRadius * sin);
                }
            }
        }
    }
}
