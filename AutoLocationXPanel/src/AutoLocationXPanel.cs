/*
 * A WinForms panel that lays out its visible child controls in one horizontal row, ordered by the
 * integer in each control's Tag, and then resizes itself to fit them. autoRevise does the layout.
 * It reads each Tag, sorts the child indices, places the controls left to right and sets Size to
 * the row's extent plus XY_Add. Layout runs when either gap or Font is set, and after every paint.
 * The isMoving flag stops a paint that arrives during layout from starting another layout. Docking
 * is always forced to None.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace AutoLocationXPanel
{
    public class AutoLocationXPanel : Panel
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        private System.ComponentModel.IContainer components = null;
        #region define Property
        private int _LocationY_Gap = 0;
        private int _LocationX_Gap = 0;
        /// <summary>
        /// Extra width and height added to the laid-out row when the panel resizes itself, giving
        /// 10 pixels of padding by default.
        /// </summary>
        private int _XY_Add = 10;

        /// <summary>
        /// panel調整大小時增加的值
        /// </summary>
        public int XY_Add
        {
            get { return _XY_Add; }
            set { _XY_Add = value; }
        }
        private bool isMoving = false;
        public override Size MinimumSize
        {
            get
            {
                // Only the base width is checked, so a base of (10, 50) yields (20, 20).
                return base.MinimumSize.Width < 20 ? new Size(20, 20) : base.MinimumSize;
            }
            set
            {
                base.MinimumSize = value;
            }
        }
        public override DockStyle Dock
        {
            get
            {
                return System.Windows.Forms.DockStyle.None;
            }
            set
            {
                // The assigned value is ignored, which keeps the panel free to size itself.
                base.Dock = System.Windows.Forms.DockStyle.None;
            }
        }
        /// <summary>
        /// 每一排的間隔值
        /// </summary>
        public int LocationY_Gap
        {
            set
            {
                _LocationY_Gap = value;
                // Layout is redone at once, so the new gap takes effect without waiting for a
                // paint.
                autoRevise();
            }
            get
            {
                return _LocationY_Gap;
            }
        }
        /// <summary>
        /// 每一個物件的間隔值
        /// </summary>
        public int LocationX_Gap
        {
            set
            {
                _LocationX_Gap = value;
                autoRevise();
            }
            get
            {
                return _LocationX_Gap;
            }
        }
        /// <summary>
        /// 字型
        /// </summary>
        public override Font Font
        {
            set
            {
                base.Font = value;
                autoRevise();
            }
            get
            {
                return base.Font;
            }
        }
        #endregion
        //建構式
        public AutoLocationXPanel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 自動排列物件的方法
        /// </summary>
        private void autoRevise()
        {
            // Set for the whole layout pass so that OnPaint skips both painting and layout while
            // controls are being moved.
            isMoving = true;
            //移動時用的
            Size nextSize = new Size(0, LocationY_Gap);
            //下一行座標
            int nextX = 0;
            //下一行Y座標
            int nextY = LocationY_Gap;
            //暫存控制項的資料
            int[,] controlIndexTag = new int[Controls.Count, 2];
            //將控制項的資料存到暫存變數
            for (int j = 0; j < Controls.Count; j++)
            {
                // Column 0 holds the control's index in Controls and column 1 holds its sort key.
                controlIndexTag[j, 0] = j;
                if (Controls[j].Tag == null)
                    Controls[j].Tag = "0";

                // A non-numeric Tag sorts with order 0. A null Tag is first written as "0", so
                // untagged controls sort with order 0 too.
                Int32.TryParse(Controls[j].Tag.ToString(), out controlIndexTag[j, 1]);
            }

            #region 先將控制項排序
            // Swap sort, ascending by key. Controls with equal keys may not keep their original
            // order. For Tags "2", "x" and "1", the keys are 2, 0 and 1, so the order becomes
            // index 1, index 2, index 0.
            for (int i = 0; i < Controls.Count; i++)
            {
                for (int k = i; k < Controls.Count; k++)
                {
                    if (controlIndexTag[k, 1] < controlIndexTag[i, 1])
                    {
                        int tempIndex = controlIndexTag[k, 0];
                        int tempTag = controlIndexTag[k, 1];
                        controlIndexTag[k, 0] = controlIndexTag[i, 0];
                        controlIndexTag[k, 1] = controlIndexTag[i, 1];
                        controlIndexTag[i, 0] = tempIndex;
                        controlIndexTag[i, 1] = tempTag;
                    }
                }
            }
            #endregion
            #region 重新排列控制項
            for (int i = 0; i < Controls.Count; i++)
            {
                // Hidden controls are neither moved nor counted in the row's width or height.
                if (Controls[controlIndexTag[i, 0]].Visible)
                {
                    Controls[controlIndexTag[i, 0]].Location = new Point(nextX, nextY);
                    // For widths 30 and 40 with LocationX_Gap 5, the controls land at x 0 and x
                    // 35, and nextX ends at 80. That trailing gap is included in the width, so
                    // with XY_Add 10 the panel becomes 90 wide.
                    nextX += Controls[controlIndexTag[i, 0]].Size.Width + LocationX_Gap;
                    //改變下一層的高度
                    if (LocationY_Gap + Controls[controlIndexTag[i, 0]].Size.Height > nextSize.Height)
                        nextSize.Height = LocationY_Gap + Controls[controlIndexTag[i, 0]].Size.Height;
                    //改長下一層的長度
                    nextSize.Width = nextX;
                }
            }
            #endregion
            //調整大小
            Size = new Size(nextSize.Width + XY_Add, nextSize.Height + XY_Add);
            // The flag is cleared only after Size is set, so paints raised by the resize also skip
            // layout. With no visible controls, the size is (XY_Add, LocationY_Gap + XY_Add).
            isMoving = false;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!isMoving)
            {
                base.OnPaint(e);
                // Layout runs after every paint that is not blocked by isMoving.
                autoRevise();
            }
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The parent is refreshed so that the area the panel covers or uncovers gets redrawn.
            base.OnVisibleChanged(e);
            //重繪
            if (Parent != null)
                Parent.Refresh();
        }
    }
}
