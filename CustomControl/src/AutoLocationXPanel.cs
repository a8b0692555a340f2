/*
 * Arranges the panel's children in one left-to-right row and resizes the panel to fit them.
 * autoRevise orders the children by their Tag read as an int and places each visible child after
 * the previous one. It then sets Size from the row's extent plus XY_Add. The layout re-runs when
 * LocationX_Gap, LocationY_Gap or Font is set, after a WM_GETTEXTLENGTH message is handled, and on
 * every layout pass.
 */
using System.ComponentModel;

namespace CustomControl
{
    public partial class AutoLocationXPanel : System.Windows.Forms.Panel
    {
        private IContainer components = null;

        private int _LocationY_Gap = 0;
        private int _LocationX_Gap = 0;
        /// <summary>
        /// Padding added to both the computed width and height. Setting it does not re-run the
        /// layout, so a new value first shows on the next pass.
        /// </summary>
        private int _XY_Add = 10;

        private const int WM_GETTEXTLENGTH = 0x000E;
        public AutoLocationXPanel()
        {
            InitializeComponent();
            base.MinimumSize = new System.Drawing.Size(100, 20);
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

        public int XY_Add
        {
            get { return _XY_Add; }
            set { _XY_Add = value; }
        }       
        public override System.Drawing.Size MinimumSize
        {
            get
            {
                // A stored minimum narrower than 20 is reported as 20x20, height included. Any
                // other stored minimum, such as the constructor's 100x20, is returned as it is.
                return (base.MinimumSize.Width < 20) ? new System.Drawing.Size(20, 20) : base.MinimumSize;
            }
            set
            {
                base.MinimumSize = value;
            }
        }
        public override System.Windows.Forms.DockStyle Dock
        {
            // Reads report None, and any assigned style is replaced with None, so docking cannot
            // override the size autoRevise sets.
            get { return System.Windows.Forms.DockStyle.None; }
            set { base.Dock = System.Windows.Forms.DockStyle.None; }
        }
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
            // With no visible child, the panel becomes XY_Add wide and LocationY_Gap + XY_Add
            // tall, before MinimumSize is applied.
            System.Drawing.Size revisedSize = new System.Drawing.Size(0, LocationY_Gap);

            int locationX = 0;
            int locationY = LocationY_Gap;

            // Column 0 holds each child's index in Controls and column 1 its Tag value. Sorting
            // these pairs changes the placement order without reordering Controls.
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
                // Exchange sort into ascending Tag order. Equal Tags may change their relative
                // order. For example, Tags "2", "0" and null are placed as children 1, 2, 0.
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
                // Hidden children keep their old Location and take no room in the row.
                if (Controls[ControlIndexTagList[i, 0]].Visible)
                {
                    Controls[ControlIndexTagList[i, 0]].Location = new System.Drawing.Point(locationX, locationY);
                    // Each visible child adds its width plus one LocationX_Gap, so the width
                    // includes a trailing gap. Example: with gaps X=5 and Y=3, XY_Add=10, and
                    // children 40x20 then 30x25, the children go to (0,3) and (45,3). The row is
                    // 80 by 28, so the panel is 90x38.
                    locationX += Controls[ControlIndexTagList[i, 0]].Size.Width + LocationX_Gap;

                    // Height is LocationY_Gap plus the tallest child, where the children end.
                    if (LocationY_Gap + Controls[ControlIndexTagList[i, 0]].Size.Height > revisedSize.Height)
                    {
                        revisedSize.Height = LocationY_Gap + Controls[ControlIndexTagList[i, 0]].Size.Height;
                    }

                    revisedSize.Width = locationX;
                }
            }

            Size = new System.Drawing.Size(revisedSize.Width + XY_Add
                , revisedSize.Height + XY_Add);
        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);

            if (m.Msg != WM_GETTEXTLENGTH) return;

            //處理項目
            autoRevise();
        }
        /// <summary>
        /// Mono never sends WM_GETTEXTLENGTH, so the layout also re-runs whenever the panel lays
        /// out, as it does when a child is shown, hidden or resized.
        /// </summary>
        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            autoRevise();
        }
    }
}
