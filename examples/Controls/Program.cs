using System;
using System.Drawing;
using System.Windows.Forms;

// Example: one window that shows every control of the libraries 002-006.
static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        var form = new Form { Text = "Controls example", Size = new Size(900, 500) };

        var xPanel4 = new AutoLocationXPanel.AutoLocationXPanel { Location = new Point(10, 10), LocationX_Gap = 5, BorderStyle = BorderStyle.FixedSingle };
        xPanel4.Controls.Add(new AutoSizeButton.AutoSizeButton { Text = "002 AutoSizeButton", Tag = "1" });
        var combo6 = new AutoSizeComboBox.AutoSizeComboBox { Tag = "2" };
        combo6.Items.AddRange(new object[] { "006 AutoSizeComboBox", "short" });
        combo6.SelectedIndex = 0;
        xPanel4.Controls.Add(combo6);
        xPanel4.Controls.Add(new Label { Text = "004 AutoLocationXPanel", AutoSize = true, Tag = "0" });
        form.Controls.Add(xPanel4);

        var box5 = new AutoLocationYGroupBox.AutoLocationYGroupBox { Text = "005 AutoLocationYGroupBox", Location = new Point(10, 80), LocationX_Gap = 5 };
        box5.Controls.Add(new CheckBox { Text = "second", Tag = "2" });
        box5.Controls.Add(new CheckBox { Text = "first", Tag = "1" });
        form.Controls.Add(box5);

        var yPanel = new CustomControl.AutoLocationYPanel { Location = new Point(300, 80), BorderStyle = BorderStyle.FixedSingle };
        var xPanel = new CustomControl.AutoLocationXPanel { Tag = "0" };
        xPanel.Controls.Add(new CustomControl.AutoSizeButton { Text = "003 AutoSizeButton", Tag = "0" });
        var combo3 = new CustomControl.AutoSizeComboBox { Tag = "1" };
        combo3.Items.AddRange(new object[] { "003 AutoSizeComboBox" });
        combo3.SelectedIndex = 0;
        combo3.autoReviseSizeWidth();
        xPanel.Controls.Add(combo3);
        xPanel.LocationX_Gap = 4; // the 003 panels lay out when a gap is set, as their designers do
        yPanel.Controls.Add(xPanel);
        yPanel.Controls.Add(new CustomControl.AutoSizeTextBox { MaxLength = 12, Text = "AutoSizeTextBox", Tag = "1" });
        var groupBox = new CustomControl.AutoLocationYGroupBox { Text = "003 AutoLocationYGroupBox", Tag = "2" };
        groupBox.Controls.Add(new Label { Text = "in a group box", AutoSize = true });
        yPanel.Controls.Add(groupBox);
        var list = new CustomControl.ColorCheckListBox { Tag = "3", Height = 60, Width = 200, ComletionColor = Color.Green, NotComletionColor = Color.Red };
        list.Items.AddRange(new object[] { "finished item", "open item" });
        list.Completionlist = new System.Collections.Generic.List<int> { 0 };
        yPanel.Controls.Add(list);
        yPanel.LocationY_Gap = 4;
        form.Controls.Add(yPanel);

        var strip = new MenuStrip { Dock = DockStyle.Bottom };
        var stripCombo = new CustomControl.AutoSizeToolStripComboBox();
        stripCombo.Items.AddRange(new object[] { "003 AutoSizeToolStripComboBox" });
        stripCombo.SelectedIndex = 0;
        stripCombo.autoReviseSizeWidth();
        strip.Items.Add(stripCombo);
        form.Controls.Add(strip);

        Application.Run(form);
    }
}
