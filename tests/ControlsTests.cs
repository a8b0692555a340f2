/*
 * Checks the self-sizing buttons, combo boxes and text box, the panels and group boxes that place
 * their children by Tag, a check list box that colours finished items, and the sub-item edit event
 * arguments. Where two namespaces offer a control with the same name, both go through one loop and
 * must give the same numbers. The loop variables are typed as Button, Panel or GroupBox, so
 * properties those base classes lack are set through dynamic. Layouts are checked on a shown form,
 * and a gap is set again after a Tag change to lay the children out anew.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class ControlsTests
{
    static Form Shown(Control c)
    {
        var form = new Form();
        form.Controls.Add(c);
        form.Show();
        return form;
    }

    [Fact]
    public void Buttons_keep_a_padding_floor_of_15_and_size_from_text_and_image()
    {
        var image = new Bitmap(200, 16);
        foreach (Button b in new Button[] { new AutoSizeButton.AutoSizeButton(), new CustomControl.AutoSizeButton() })
        {
            b.Text = "Hello";
            b.Image = image;
            Size text = TextRenderer.MeasureText(b.Text, b.Font);
            ((dynamic)b).xPlus = 3;
            ((dynamic)b).yPlus = 20;
            Assert.Equal(15, ((dynamic)b).xPlus);
            // xPlus 3 is raised to the floor of 15. With the 200 by 16 image, the width is the
            // image width plus 15, and the height is the text height plus 16 plus yPlus 20.
            Assert.Equal(new Size(200 + 15, text.Height + 16 + 20), b.Size);
        }
    }

    static Label Child(int w, int h, string tag, bool visible = true)
    {
        return new Label { Size = new Size(w, h), Tag = tag, Visible = visible };
    }

    [Fact]
    public void X_panels_lay_visible_children_left_to_right_by_tag()
    {
        var p3 = new CustomControl.AutoLocationXPanel();
        var p4 = new AutoLocationXPanel.AutoLocationXPanel();
        foreach (Panel p in new Panel[] { p3, p4 })
        {
            // The hidden child's Tag "0" would sort it first if it were laid out, so the positions
            // below also show that it is skipped.
            Label b = Child(40, 25, "2"), a = Child(30, 20, "1"), hidden = Child(50, 50, "0", false);
            p.Controls.AddRange(new Control[] { b, hidden, a });
            p.MinimumSize = new Size(20, 20);
            using (Shown(p))
            {
                ((dynamic)p).LocationY_Gap = 3;
                ((dynamic)p).LocationX_Gap = 5;
                // Traced: a (Tag 1, width 30) sits at x 0 and b at 30 + 5 = 35, both at y 3 from
                // the Y gap. The panel is 30+5+40+5+10 wide and 3 + the tallest child 25 + 10
                // high.
                Assert.Equal(new Point(0, 3), a.Location);
                Assert.Equal(new Point(35, 3), b.Location);
                // The children sit below the top gap, and the panel ends below them.
                Assert.Equal(new Size(30 + 5 + 40 + 5 + 10, 3 + 25 + 10), p.Size);
                // A Tag that is no number sorts as 0 and breaks no layout.
                a.Tag = "first";
                ((dynamic)p).LocationX_Gap = 5;
                Assert.Equal(new Point(35, 3), b.Location);
            }
        }
    }

    [Fact]
    public void Y_panel_stacks_visible_children_by_tag()
    {
        var p = new CustomControl.AutoLocationYPanel();
        Label b = Child(40, 25, "2"), a = Child(30, 20, "1"), hidden = Child(90, 50, "0", false);
        p.Controls.AddRange(new Control[] { b, hidden, a });
        p.MinimumSize = new Size(20, 20);
        using (Shown(p))
        {
            p.LocationX_Gap = 2;
            p.LocationY_Gap = 4;
            // Stacked from y 0: a at 0, b at 20 + 4 = 24, both at x 2; height 20+4+25+4+10 and
            // width 2 + the widest 40 + 10.
            Assert.Equal(new Point(2, 0), a.Location);
            Assert.Equal(new Point(2, 24), b.Location);
            Assert.Equal(new Size(2 + 40 + 10, 20 + 4 + 25 + 4 + 10), p.Size);
            a.Tag = "first";
            p.LocationY_Gap = 4;
            Assert.Equal(new Point(2, 24), b.Location);
        }
    }

    [Fact]
    public void Group_boxes_stack_every_child_below_the_caption_hidden_ones_too()
    {
        foreach (GroupBox g in new GroupBox[] { new CustomControl.AutoLocationYGroupBox(), new AutoLocationYGroupBox.AutoLocationYGroupBox() })
        {
            g.Text = "Caption";
            Label b = Child(50, 30, "2"), hidden = Child(120, 10, "1", false);
            g.Controls.AddRange(new Control[] { b, hidden });
            g.MinimumSize = new Size(20, 20);
            using (Shown(g))
            {
                ((dynamic)g).LocationX_Gap = 4;
                Size caption = TextRenderer.MeasureText(g.Text, g.Font);
                // Unlike the panels, the hidden child is placed too, first by Tag, at caption
                // height + 2; b follows 10 lower, the hidden child's height. The box is 120+4+5
                // wide and caption + 2 + 10 + 30 + 5 high.
                Assert.Equal(new Point(4, caption.Height + 2), hidden.Location);
                Assert.Equal(new Point(4, caption.Height + 2 + 10), b.Location);
                Assert.Equal(new Size(120 + 4 + 5, caption.Height + 2 + 40 + 5), g.Size);
                hidden.Tag = "first";
                ((dynamic)g).LocationX_Gap = 4;
                Assert.Equal(new Point(4, caption.Height + 2 + 10), b.Location);
            }
        }
    }

    [Fact]
    public void Combo_boxes_take_the_widest_item_plus_their_margin()
    {
        // c6 gets no WidthAdd and is expected to add 20 to its widest item.
        var c3 = new CustomControl.AutoSizeComboBox { WidthAdd = 30 };
        var c6 = new AutoSizeComboBox.AutoSizeComboBox();
        var strip = new CustomControl.AutoSizeToolStripComboBox { WidthAdd = 40 };
        c3.Items.AddRange(new object[] { "a", "a much longer item" });
        c6.Items.AddRange(new object[] { "a", "a much longer item" });
        strip.Items.AddRange(new object[] { "a", "a much longer item" });
        c3.autoReviseSizeWidth();
        c6.autoReviseSizeWidth();
        strip.autoReviseSizeWidth();
        Assert.Equal(TextRenderer.MeasureText("a much longer item", c3.Font).Width + 30, c3.Width);
        Assert.Equal(TextRenderer.MeasureText("a much longer item", c6.Font).Width + 20, c6.Width);
        Assert.Equal(TextRenderer.MeasureText("a much longer item", strip.Font).Width + 40, strip.Width);
    }

    [Fact]
    public void Text_box_caps_MaxLength_at_100_and_fits_its_width_to_it()
    {
        // 500 is capped at 100; the width is that of MaxLength letters W plus 10, so 8 gives the
        // width of "WWWWWWWW" plus 10.
        var t = new CustomControl.AutoSizeTextBox { MaxLength = 500 };
        Assert.Equal(100, t.MaxLength);
        t.MaxLength = 8;
        Assert.Equal(TextRenderer.MeasureText("WWWWWWWW", t.Font).Width + 10, t.Width);
    }

    [Fact]
    public void Check_list_draws_finished_items_in_the_completion_colour()
    {
        // Item 1 is in Completionlist and must show ComletionColor (lime), while item 0 shows
        // NotComletionColor (red); pixels from x 20 on are sampled for each row.
        var list = new CustomControl.ColorCheckListBox { ComletionColor = Color.Lime, NotComletionColor = Color.Red, Width = 200 };
        list.Items.AddRange(new object[] { "WWWWWW", "WWWWWW" });
        list.Completionlist = new List<int> { 1 };
        using (var bmp = new Bitmap(200, 40))
        using (var g = Graphics.FromImage(bmp))
        {
            var font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold);
            foreach (int i in new[] { 0, 1 })
                Ui.Call(list, "OnDrawItem", new DrawItemEventArgs(g, font, new Rectangle(0, i * 20, 200, 20), i, DrawItemState.None, Color.Black, Color.White));
            var top = new HashSet<Color>();
            var bottom = new HashSet<Color>();
            for (int x = 20; x < 200; x++)
                for (int y = 0; y < 20; y++)
                {
                    top.Add(bmp.GetPixel(x, y));
                    bottom.Add(bmp.GetPixel(x, y + 20));
                }
            Assert.Contains(Color.FromArgb(255, 255, 0, 0), top);
            Assert.DoesNotContain(Color.FromArgb(255, 0, 255, 0), top);
            Assert.Contains(Color.FromArgb(255, 0, 255, 0), bottom);
        }
    }

    [Fact]
    public void Sub_item_event_args_carry_item_sub_item_text_and_cancel()
    {
        var item = new ListViewItem("row");
        var e = new CustomControl.SubItemEndEditingEventArgs(item, 2, "shown", false);
        Assert.Same(item, e.Item);
        Assert.Equal(2, e.SubItem);
        Assert.Equal("shown", e.DisplayText);
        Assert.False(e.Cancel);
    }
}
