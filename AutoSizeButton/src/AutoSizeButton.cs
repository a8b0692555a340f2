/*
 * Resizes a Windows Forms button to fit its measured text and image plus padding, recomputing on
 * each padding change and each paint.
 */
using System.Windows.Forms;
using System.Drawing;

namespace AutoSizeButton
{
    public partial class AutoSizeButton : Button
    {
        public AutoSizeButton()
        {
            InitializeComponent();
        }

        private int _xPlus = 15;
        public int xPlus
        {
            get { return _xPlus; }
            set
            {
                // Values below 15 are raised to 15, so setting 5 stores 15.
                _xPlus = value < 15 ? 15 : value;
                autoReviseSize();
            }
        }
        private int _yPlus = 15;
        public int yPlus
        {
            get { return _yPlus; }
            set
            {
                _yPlus = value < 15 ? 15 : value;
                autoReviseSize();
            }
        }
        
        private void autoReviseSize()
        {
            Size buttonSize = TextRenderer.MeasureText(this.Text ,this.Font);
            if (this.Image != null)
            {
                if (buttonSize.Width < this.Image.Width)
                {
                    buttonSize.Width = this.Image.Width;
                }
                buttonSize.Height += this.Image.Height;
            }
            // With text measuring 40x13, a 32x32 image and default padding, the size becomes
            // 55x60.
            this.Size = new Size(buttonSize.Width + xPlus, buttonSize.Height + yPlus);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // Resizing on each paint picks up later Text, Font or Image changes.
            autoReviseSize();
        }
    }
}
