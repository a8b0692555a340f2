/*
 * Widens the combo box to its widest item's measured text plus WidthAdd, and leaves the height
 * unchanged. autoReviseSizeWidth runs when Font is set, when the binding context changes, and
 * after each CB_ADDSTRING message. It is public, so callers can also run it after changing the
 * items. The isMoving flag makes OnBindingContextChanged skip its work while a resize is running.
 */
using System.ComponentModel;

namespace CustomControl
{
    public partial class AutoSizeComboBox : System.Windows.Forms.ComboBox
    {
        private IContainer components = null;

        bool isMoving = false;

        private const int CB_ADDSTRING = 0x143;
        private const int CB_DELETESTRING = 0x144;
        private const int CB_INSERTSTRING = 0x14A;
        private const int CB_RESETCONTENT = 0x14B;

        private int _WidthAdd = 50;

        public AutoSizeComboBox()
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
            // Setting the padding does not resize the box. The new value applies on the next
            // autoReviseSizeWidth call.
            set { _WidthAdd = value; }
        }
        public override System.Drawing.Font Font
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
            isMoving = true;
            int maxWidth = 0;
            // foreach casts every item to string, so an item that is not a string throws. With no
            // items, the width is WidthAdd alone.
            foreach (string item in Items)
            {
                System.Drawing.Size textSize = System.Windows.Forms.TextRenderer.MeasureText(item, Font);
                if (textSize.Width > maxWidth)
                {
                    maxWidth = textSize.Width;
                }
            }
            // Example: items measuring 30 and 72 wide with WidthAdd 50 give a width of 122.
            Size = new System.Drawing.Size(maxWidth + WidthAdd, Size.Height);
            isMoving = false;
        }
        protected override void OnBindingContextChanged(System.EventArgs e)
        {
            if (!isMoving)
            {
                base.OnBindingContextChanged(e);
                autoReviseSizeWidth();
            }
        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);

            // The base processes every message first. Only an added string triggers a resize.
            if (m.Msg != CB_ADDSTRING) return;

            //處理項目
            autoReviseSizeWidth();
        }
    }
}
