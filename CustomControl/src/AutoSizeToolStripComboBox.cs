/*
 * Widens a tool strip combo box to its widest item's measured text plus WidthAdd, and leaves the
 * height unchanged. The resize happens only when Font is set or when a caller invokes
 * autoReviseSizeWidth. Adding items or changing WidthAdd does not resize it by itself.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControl
{
    public partial class AutoSizeToolStripComboBox : System.Windows.Forms.ToolStripComboBox
    {
        private IContainer components = null;

        private int _WidthAdd = 50;

        public AutoSizeToolStripComboBox()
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

        public int WidthAdd
        {
            get { return _WidthAdd; }
            set { _WidthAdd = value; }
        }
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                autoReviseSizeWidth();
            }
        }
        public void autoReviseSizeWidth()
        {
            int maxWidth = 0;
            // Each item is cast to string, so a non-string item throws. With no items, the width
            // is WidthAdd alone.
            foreach (string item in Items)
            {
                System.Drawing.Size textSize = System.Windows.Forms.TextRenderer.MeasureText(item, Font);
                if (textSize.Width > maxWidth)
                {
                    maxWidth = textSize.Width;
                }
            }
            // Example: items measuring 45 and 90 wide with the default WidthAdd of 50 give a width
            // of 140.
            Size = new System.Drawing.Size(maxWidth + _WidthAdd, Size.Height);
        }
    }
}
