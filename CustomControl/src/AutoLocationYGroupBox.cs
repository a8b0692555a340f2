/*
 * Stacks the group box's children in one column below its caption and resizes the box to fit them.
 * autoRevise measures the caption, orders the children by their Tag read as an int, places each
 * one below the last, and sets Size. It runs when either gap or Font is set, and on every paint.
 * While it runs, the isMoving flag makes OnPaint skip both painting and a nested layout.
 */
using System.ComponentModel;

namespace CustomControl
{
    public partial class AutoLocationYGroupBox : System.Windows.Forms.GroupBox
    {
        private IContainer components = null;

        private int _LocationY_Gap = 0;
        private int _LocationX_Gap = 0;

        /// <summary>
        /// True only while autoRevise is running. It stops the repaints caused by moving children
        /// and resizing from starting another layout.
        /// </summary>
        bool isMoving = false;
        public AutoLocationYGroupBox()
        {
            InitializeComponent();
            base.MinimumSize = new System.Drawing.Size(100, 100);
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
        public int LocationY_Gap
        {
            get { return _LocationY_Gap; }
            set
            {
                _LocationY_Gap = value;
                autoRevise();
            }
        }
        public int LocationX_Gap
        {
            get { return _LocationX_Gap; }
            set
            {
                _LocationX_Gap = value;
                autoRevise();
            }
        }
        public override System.Drawing.Size MinimumSize
        {
            get
            {
                // A stored minimum narrower than 50 is reported as 50x50. Otherwise the stored
                // value is returned, such as the constructor's 100x100.
                return (base.MinimumSize.Width < 50) ? new System.Drawing.Size(50, 50) : base.MinimumSize;
            }
            set
            {
                base.MinimumSize = value;
            }
        }
        public override System.Windows.Forms.DockStyle Dock
        {
            get { return System.Windows.Forms.DockStyle.None; }
            set { base.Dock = System.Windows.Forms.DockStyle.None; }
        }
        public override System.Drawing.Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                autoRevise();
            }
        }      
        private void autoRevise()
        {
            isMoving = true;
            System.Drawing.Size textSize = System.Windows.Forms.TextRenderer.MeasureText(Text, Font);
            // The box is at least 10 wider than its caption text, even when every child is
            // narrower.
            System.Drawing.Size revisedSize = new System.Drawing.Size(textSize.Width + 10, 0);

            int locationX = LocationX_Gap;
            // Children start 2 below the caption's measured height and LocationX_Gap from the left
            // edge.
            int locationY = textSize.Height + 2;

            int[,] ControlIndexTagList = new int[Controls.Count, 2];
            for (int i = 0; i < Controls.Count; i++)
            {
                ControlIndexTagList[i, 0] = i;

                // A missing Tag is written back as "0". A Tag that is not an int sorts as 0 too.
                if (Controls[i].Tag == null)
                    Controls[i].Tag = "0";
                int.TryParse(Controls[i].Tag.ToString(), out ControlIndexTagList[i, 1]);
            }

            for (int i = 0; i < Controls.Count; i++)
            {
                // Ascending exchange sort by Tag, the same as in the panels. Equal Tags may change
                // their relative order.
                for (int j = i; j < Controls.Count; j++)
                {
                    if (ControlIndexTagList[j, 1] < ControlIndexTagList[i, 1])
                    {
                        int tempIndex = ControlIndexTagList[j, 0];
                        int tempTag = ControlIndexTagList[j, 1];
                        ControlIndexTagList[j, 0] = ControlIndexTagList[i, 0];
                        ControlIndexTagList[j, 1] = ControlIndexTagList[i, 1];
                        ControlIndexTagList[i, 0] = tempIndex;
                        ControlIndexTagList[i, 1] = tempTag;
                    }
                }
            }

            for (int i = 0; i < Controls.Count; i++)
            {
                // Unlike the panels, this loop places hidden children too, and they take up
                // height.
                Controls[ControlIndexTagList[i, 0]].Location = new System.Drawing.Point(locationX, locationY);
                // Each child adds its height plus LocationY_Gap, so the final height includes a
                // trailing gap. Example: a 60x15 caption, X=4, Y=2, and children 50x20 then 80x30
                // give (4,17) and (4,39). The result is width 80 and height 71, so the box is
                // 89x76.
                locationY += Controls[ControlIndexTagList[i, 0]].Size.Height + LocationY_Gap;

                if (Controls[ControlIndexTagList[i, 0]].Size.Width > revisedSize.Width)
                {
                    revisedSize.Width = Controls[ControlIndexTagList[i, 0]].Size.Width;
                }

                revisedSize.Height = locationY;
            }
            Size = new System.Drawing.Size(revisedSize.Width + LocationX_Gap + 5, revisedSize.Height + 5);
            isMoving = false;
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // The whole paint is skipped while a layout is in progress. Otherwise the box paints
            // and then lays out again, so any change in children or caption is picked up on the
            // next paint.
            if(!isMoving)
            {
                base.OnPaint(e);
                autoRevise();
            }
        }        
    }
}
