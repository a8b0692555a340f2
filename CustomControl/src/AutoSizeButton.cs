/*
 * Sizes a button to its measured caption, with any image stacked under it, plus xPlus and yPlus
 * padding. The size is recomputed on every paint and whenever either padding is set. The isMoving
 * flag stops the paint caused by the resize from painting or resizing again.
 */
using System.ComponentModel;

namespace CustomControl
{
    public partial class AutoSizeButton : System.Windows.Forms.Button
    {
        private IContainer components = null;

        private int _xPlus = 15;
        private int _yPlus = 15;
        bool isMoving = false;

        public AutoSizeButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清理任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        public int xPlus
        {
            get { return _xPlus; }
            set
            {
                // Padding is never below 15. Assigning 4 stores 15.
                _xPlus = (value < 15) ? 15 : value;
                autoReviseSize();
            }
        }
        public int yPlus
        {
            get { return _yPlus; }
            set
            {
                _yPlus = (value < 15) ? 15 : value;
                autoReviseSize();
            }
        }
        private void autoReviseSize()
        {
            isMoving = true;
            System.Drawing.Size textSize = System.Windows.Forms.TextRenderer.MeasureText(Text, Font);
             if(Image != null)
            {
                if(textSize.Width < Image.Width)
                {
                    textSize.Width = Image.Width;
                }
                // The image adds to the height but only widens the button when it is wider than
                // the text. Example: 40x15 text and a 16x16 image give 40x31, and the default
                // padding makes the button 55x46.
                textSize.Height += Image.Height;
            }
             Size = new System.Drawing.Size(textSize.Width + xPlus, textSize.Height + yPlus);
            isMoving = false;
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
        {
            // Paint is skipped entirely while a resize is in progress.
            if(!isMoving)
            {
                base.OnPaint(pevent);
                autoReviseSize();
            }
        }
    }
}
