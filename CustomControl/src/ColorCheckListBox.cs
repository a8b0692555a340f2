/*
 * Draws each checked list item itself: a check box glyph, then the item text. The text uses
 * ComletionColor when the item's index is in Completionlist and NotComletionColor otherwise.
 * Setting the list or either color repaints at once. Both colors start as black, so items look
 * alike until one is set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Text;

namespace CustomControl
{
    public partial class ColorCheckListBox : System.Windows.Forms.CheckedListBox
    {
        private IContainer components = null;

        /// <summary>
        /// Indexes are looked up at draw time. Editing this list in place takes effect at the next
        /// repaint, while assigning a new list through Completionlist repaints at once.
        /// </summary>
        public List<int> _Completionlist = new List<int>();
        Color _ComletionColor = Color.Black;
        Color _NotComletionColor = Color.Black;
        public ColorCheckListBox()
        {
            InitializeComponent();
            
            // Drawing goes to an off-screen buffer first, which keeps item redraws from
            // flickering.
            DoubleBuffered = true;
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
        public List<int> Completionlist
        {
            get
            {
                return _Completionlist;
            }
            set
            {
                _Completionlist = value;
                Refresh();
            }
        }
        public Color ComletionColor
        {
            get
            {
                return _ComletionColor;
            }
            set
            {
                _ComletionColor = value;
                Refresh();
            }
        }
        public Color NotComletionColor
        {
            get
            {
                return _NotComletionColor;
            }
            set
            {
                _NotComletionColor = value;
                Refresh();
            }
        }
       
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                Size size = CheckBoxRenderer.GetGlyphSize(e.Graphics, System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal);

                // Centers the glyph in the item's height and uses the same gap from the left edge.
                // Example: a 17-pixel row and a 13-pixel glyph give an offset of 2, so the glyph
                // is drawn at (X+2, Top+2).
                int offset = (e.Bounds.Height - size.Width) / 2;

                e.DrawBackground();

                bool isChecked = GetItemChecked(e.Index);
                CheckBoxRenderer.DrawCheckBox
                   (e.Graphics, new Point(offset + e.Bounds.X, e.Bounds.Top + offset),
                     isChecked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);

                Font font = e.Font;
                Brush brush;
                int itemIndex = e.Index;
                if (Completionlist.Contains(itemIndex))
                {
                    brush = new SolidBrush(ComletionColor);
                }
                else
                {
                    brush = new SolidBrush(NotComletionColor);
                }

                // The text box starts one row-height to the right, leaving a square for the glyph,
                // and is narrowed by the same amount.
                e.Graphics.DrawString
                (Items[itemIndex].ToString(), font, brush,
                     new Rectangle(e.Bounds.Height + e.Bounds.X, e.Bounds.Top, e.Bounds.Width - e.Bounds.Height, e.Bounds.Height), StringFormat.GenericDefault);
                brush.Dispose();
            }
            catch
            {
                // Any exception while drawing ends this item's drawing silently, leaving whatever
                // was already drawn.
                return;
            }
        }
       
    }
}
