/*
 * A GroupBox that stacks its child controls in one column, ordered by their integer Tag values,
 * and resizes itself to fit them below its caption. autoRevise does the layout: it measures the
 * caption, sorts the children by tag, places each one at the X gap with a growing Y, then sets
 * Size. Changing either gap or the Font, each paint, and a visibility change while parented all
 * start a relayout. While isMoving is set, OnPaint neither paints nor lays out.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AutoLocationYGroupBox
{
    public class AutoLocationYGroupBox : GroupBox
    {
        /// <summary>
        /// Extra vertical space added below every child, including the last.
        /// </summary>
        private int _LocationY_Gap = 0;

        public int LocationY_Gap
        {
            get
            {
                return _LocationY_Gap;
            }
            set
            {
                _LocationY_Gap = value;
                autoRevise();
            }
        }
        /// <summary>
        /// Left offset of every child, also added once to the right edge of the computed width.
        /// </summary>
        private int _LocationX_Gap = 0;

        public int LocationX_Gap
        {
            get
            {
                return _LocationX_Gap;
            }
            set
            {
                _LocationX_Gap = value;
                autoRevise();
            }
        }
        public override Size MinimumSize
        {
            get
            {
                // When the stored minimum width is under 50, both dimensions are reported as 50,
                // replacing any stored height.
                return base.MinimumSize.Width < 50 ? new Size(50, 50) : base.MinimumSize;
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
                return DockStyle.None;
            }

            set
            {
                // Any assigned style is discarded, so the control is never docked.
                base.Dock = DockStyle.None;
            }
        }
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                autoRevise();
            }
        }
        private bool isMoving = false;

        public AutoLocationYGroupBox()
        {
            InitializeComponent();
        }

        public void autoRevise()
        {
            isMoving = true;
            //重新算出文字所占的空间大小
            Size textSize = TextRenderer.MeasureText(Text, Font);
            Size revisedSize = new Size(textSize.Width + 10, 0);
            int locationX = LocationX_Gap;
            //把文字所占的宽度和高度代入
            int locationY = textSize.Height + 2;
            // Each row holds a child's index in Controls and its tag parsed as an integer; a tag
            // that is not an integer sorts as 0.
            int[,] controlIndexTag = new int[Controls.Count, 2];
            for (int i = 0; i < Controls.Count; i++)
            {
                controlIndexTag[i, 0] = i;
                // A null tag is written back to the child as "0", so after the first layout such
                // children carry that tag.
                if (Controls[i].Tag == null) Controls[i].Tag = "0";
                int.TryParse(Controls[i].Tag.ToString(), out controlIndexTag[i, 1]);
            }
            // Exchange sort: for each i, any later row with a smaller tag is swapped into row i,
            // leaving rows in ascending tag order.
            for (int i = 0; i < Controls.Count; i++)
            {
                for (int j = i; j < Controls.Count; j++)
                {
                    if (controlIndexTag[j, 1] < controlIndexTag[i, 1])
                    {
                        int tempIndex = controlIndexTag[j, 0];
                        int tempTag = controlIndexTag[j, 1];
                        controlIndexTag[j, 0] = controlIndexTag[i, 0];
                        controlIndexTag[j, 1] = controlIndexTag[i, 1];
                        controlIndexTag[i, 0] = tempIndex;
                        controlIndexTag[i, 1] = tempTag;
                    }
                }
            }
            for (int i = 0; i < Controls.Count; i++)
            {
                //使记录下的控件都按顺序放好
                Controls[controlIndexTag[i, 0]].Location = new Point(locationX, locationY);
                // Example: a caption 15 high puts the first child at y 17; if that child is 20
                // high and the gap is 4, the next starts at 41.
                locationY += Controls[controlIndexTag[i, 0]].Size.Height + LocationY_Gap;
                if (Controls[controlIndexTag[i, 0]].Size.Width > revisedSize.Width) revisedSize.Width = Controls[controlIndexTag[i, 0]].Size.Width;
                revisedSize.Height = locationY;
            }
            // Example: caption width 80 gives 90, a widest child of 100 wins, and an X gap of 5
            // makes the width 110; the height is the final Y plus 5.
            Size = new Size(revisedSize.Width + LocationX_Gap + 5, revisedSize.Height + 5);
            isMoving = false;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!isMoving)
            {
                base.OnPaint(e);
                // A layout runs after every paint, so changes to children or tags are picked up on
                // the next repaint.
                autoRevise();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Parent != null)
            {
                autoRevise();
                // The parent is repainted because the resize may uncover or cover parts of it.
                Parent.Refresh();
            }
        }
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from a finalizer.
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
    }
}
