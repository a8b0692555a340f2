/*
 * Builds one window by hand with three groups of sample controls (a horizontal panel, a group box,
 * and a vertical CustomControl panel holding nested containers), plus a menu strip carrying a
 * combo box, then runs it as the application's only form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

// Example: one window that shows every control of the control libraries AutoSizeButton,
// AutoLocationXPanel, AutoLocationYGroupBox, AutoSizeComboBox and CustomControl.
static class Program
{
    /// <summary>
    /// Windows Forms needs the UI thread in a single-threaded apartment, which this attribute gives
    /// Main.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Called before any control is created so they are drawn with the system's visual styles.
        Application.EnableVisualStyles();
        var form = new Form { Text = "Controls example", Size = new Size(900, 500) };

        var xPanelControl = new AutoLocationXPanel.AutoLocationXPanel { Location = new Point(10, 10), LocationX_Gap = 5, BorderStyle = BorderStyle.FixedSingle };
        xPanelControl.Controls.Add(new AutoSizeButton.AutoSizeButton { Text = "AutoSizeButton", Tag = "1" });
        var comboBoxControl = new AutoSizeComboBox.AutoSizeComboBox { Tag = "2" };
        comboBoxControl.Items.AddRange(new object[] { "AutoSizeComboBox", "short" });
        // Choosing index 0 puts the longer of the two texts, "AutoSizeComboBox", in the box.
        comboBoxControl.SelectedIndex = 0;
        xPanelControl.Controls.Add(comboBoxControl);
        xPanelControl.Controls.Add(new Label { Text = "AutoLocationXPanel", AutoSize = true, Tag = "0" });
        form.Controls.Add(xPanelControl);

        var groupBoxControl = new AutoLocationYGroupBox.AutoLocationYGroupBox { Text = "AutoLocationYGroupBox", Location = new Point(10, 80), LocationX_Gap = 5 };
        // The checkbox tagged 2 is added before the one tagged 1, so the order of adding and the
        // Tag order differ here.
        groupBoxControl.Controls.Add(new CheckBox { Text = "second", Tag = "2" });
        groupBoxControl.Controls.Add(new CheckBox { Text = "first", Tag = "1" });
        form.Controls.Add(groupBoxControl);

        var yPanel = new CustomControl.AutoLocationYPanel { Location = new Point(300, 80), BorderStyle = BorderStyle.FixedSingle };
        var xPanel = new CustomControl.AutoLocationXPanel { Tag = "0" };
        xPanel.Controls.Add(new CustomControl.AutoSizeButton { Text = "CustomControl.AutoSizeButton", Tag = "0" });
        var customCombo = new CustomControl.AutoSizeComboBox { Tag = "1" };
        customCombo.Items.AddRange(new object[] { "CustomControl.AutoSizeComboBox" });
        customCombo.SelectedIndex = 0;
        // Called only after the item and selection are set; items added later would not get this
        // call here.
        customCombo.autoReviseSizeWidth();
        xPanel.Controls.Add(customCombo);
        xPanel.LocationX_Gap = 4; // the CustomControl panels lay out when a gap is set, as their designers do
        yPanel.Controls.Add(xPanel);
        yPanel.Controls.Add(new CustomControl.AutoSizeTextBox { MaxLength = 12, Text = "AutoSizeTextBox", Tag = "1" });
        var groupBox = new CustomControl.AutoLocationYGroupBox { Text = "CustomControl.AutoLocationYGroupBox", Tag = "2" };
        groupBox.Controls.Add(new Label { Text = "in a group box", AutoSize = true });
        yPanel.Controls.Add(groupBox);
        var list = new CustomControl.ColorCheckListBox { Tag = "3", Height = 60, Width = 200, ComletionColor = Color.Green, NotComletionColor = Color.Red };
        list.Items.AddRange(new object[] { "finished item", "open item" });
        // Only index 0, "finished item", is in Completionlist; index 1 is not.
        list.Completionlist = new System.Collections.Generic.List<int> { 0 };
        yPanel.Controls.Add(list);
        // Set after all four children are in, by the same rule as xPanel's gap above.
        yPanel.LocationY_Gap = 4;
        form.Controls.Add(yPanel);

        var strip = new MenuStrip { Dock = DockStyle.Bottom };
        var stripCombo = new CustomControl.AutoSizeToolStripComboBox();
        stripCombo.Items.AddRange(new object[] { "CustomControl.AutoSizeToolStripComboBox" });
        stripCombo.SelectedIndex = 0;
        stripCombo.autoReviseSizeWidth();
        strip.Items.Add(stripCombo);
        form.Controls.Add(strip);

        // Blocks until the window is closed, then Main returns.
        Application.Run(form);
    }
}
