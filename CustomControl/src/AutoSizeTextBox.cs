/*
 * Sizes a text box wide enough to show MaxLength "W" characters in its Font, plus 10. It keeps
 * MaxLength at 100 or less. The width is recomputed when Font or MaxLength is set and when the
 * control is created.
 */
using System.ComponentModel;

namespace CustomControl
{
    public partial class AutoSizeTextBox : System.Windows.Forms.TextBox
    {
        private IContainer components = null;

        public AutoSizeTextBox()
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
        public override System.Drawing.Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                autoReviseSizeWidth();
            }
        }
        public override int MaxLength
        {

            get
            {
                // The getter also writes the clamped value back to the base. Reading it can
                // therefore lower a stored limit above 100.
                base.MaxLength = (base.MaxLength > 100) ? 100 : base.MaxLength;
                return base.MaxLength;
            }
            set
            {
                base.MaxLength = (value > 100) ? 100 : value;
                autoReviseSizeWidth();
            }
        }       
        private void autoReviseSizeWidth()
        {
            int count = MaxLength;
            string wideText = string.Empty;
            // The string holds MaxLength copies of one wide letter. Setting MaxLength to 250
            // stores 100, so 100 letters are measured.
            for (int i = 0; i < count; i++)
            {
                wideText += "W";
            }
            System.Drawing.Size textSize = System.Windows.Forms.TextRenderer.MeasureText(wideText, Font);

            // Only the width changes. The height stays as it was.
            Size = new System.Drawing.Size(textSize.Width + 10, Size.Height);
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            autoReviseSizeWidth();
        }
    }
}
