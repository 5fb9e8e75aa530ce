// Stand-in for the third-party progress bar: plain owner-drawn fill.
using System.Drawing;
using System.Windows.Forms;

namespace Obremex.ThirdPart.WinForm.Control
{
    public enum TProgressBarBorderStyle { None, Solid }

    public class TSmartProgressBar : System.Windows.Forms.Control
    {
        private int maximum = 100;
        private int value;
        private TProgressBarBorderStyle borderStyle = TProgressBarBorderStyle.Solid;
        private Color fillColor = Color.LightSkyBlue;
        private bool percent;

        public TSmartProgressBar()
        {
            DoubleBuffered = true;
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        public int Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        public TProgressBarBorderStyle ProgressBarBoderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; Invalidate(); }
        }

        public Color ProgressBarFillColor
        {
            get { return fillColor; }
            set { fillColor = value; Invalidate(); }
        }

        public bool ProgressBarPercent
        {
            get { return percent; }
            set { percent = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float share = 0f;
            if (maximum > 0)
                share = System.Math.Max(0f, System.Math.Min(1f, (float)value / maximum));
            if (share > 0f)
                using (SolidBrush b = new SolidBrush(fillColor))
                    e.Graphics.FillRectangle(b, 0, 0, Width * share, Height);
            if (borderStyle == TProgressBarBorderStyle.Solid)
                using (Pen p = new Pen(ForeColor))
                    e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            if (percent)
                TextRenderer.DrawText(e.Graphics, (int)(share * 100) + "%", Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
