/*
 * Lets the user pick a font family and size, previews the choice on the dialog's own controls, and
 * stores it as three values under a per-user registry key. On load, the name list is filled with
 * the installed families and the stored font is read back; if none can be read, a default is
 * written first. Each combo change rebuilds the font from shared static fields, and OK writes
 * those fields back. The two static readers let other code get the stored font without opening the
 * dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;

namespace multiLingualFont
{
    public partial class FontSettings : Form
    {
        /// <summary>
        /// Shared by every instance and both static readers; getHotKeyFont and the combo handler
        /// overwrite them, and OK_button_Click saves whatever they hold last.
        /// </summary>
        private static string FontName = string.Empty;
        private static float FontSize = 10f;
        private static FontStyle FontStyle = FontStyle.Regular;

        private static string fontsFolder1 = "SOFTWARE";
        private static string fontsFolder2 = "SOLVODOR";
        private static string fontsFolder3 = "MULTI_LINGUAL_FONT";
        /// <summary>
        /// Joined into one relative path, which every method opens under HKEY_CURRENT_USER.
        /// </summary>
        private static string fontsKeyPath = fontsFolder1 + "\\" + fontsFolder2 + "\\" + fontsFolder3;

        /// <summary>
        /// Font currently previewed on the controls; it stays null until FontSettings_Load runs.
        /// </summary>
        private Font font = null;

        public FontSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer captions of both labels and the button with text supplied by the
        /// caller.
        /// </summary>
        public FontSettings(string FontLabel_Text, string FontSizeLabel_Text,string OkButton_Text)
        {
            InitializeComponent();

            this.Font_label.Text = FontLabel_Text;
            this.FontSize_label.Text = FontSizeLabel_Text;
            this.OK_button.Text = OkButton_Text;
        }

        #region 不動到原Form_Font, 設定 Form_Font_Arguments String
        /// <summary>
        /// Joins the three stored values as name, style and size, e.g. "Arial,Regular,10"; a
        /// missing key gives null, and a missing value makes ToString throw, which the catch also
        /// turns into null.
        /// </summary>
        public static string getHotKeyFontArguments()
        {
            string FontArguments = null;

            try
            {
                RegistryKey fontsKey = Registry.CurrentUser.OpenSubKey(fontsKeyPath, true);

                if (fontsKey != null)
                {
                    FontArguments = fontsKey.GetValue("FontName").ToString() + "," + fontsKey.GetValue("FontStyle").ToString() + "," + fontsKey.GetValue("FontSize").ToString();
                    fontsKey.Close();
                }
            }
            catch
            {
                FontArguments = null;
            }

            return FontArguments;
        }
        #endregion

        #region 不動到原Form_Font, 設定 Form_Font
        /// <summary>
        /// Parses the stored style case-insensitively and the size as a float, leaving both in the
        /// static fields as a side effect. A missing key, a missing value or a parse failure yields
        /// null, which FontSettings_Load takes as the sign to write defaults.
        /// </summary>
        public static Font getHotKeyFont()
        {
            Font font = null;

            try
            {
                RegistryKey fontsKey = Registry.CurrentUser.OpenSubKey(fontsKeyPath, true);

                if (fontsKey != null)
                {

                    FontName = fontsKey.GetValue("FontName").ToString();
                    FontStyle = (FontStyle)Enum.Parse(typeof(FontStyle), fontsKey.GetValue("FontStyle").ToString(), true);
                    FontSize = float.Parse(fontsKey.GetValue("FontSize").ToString());

                    font = new Font(FontName, FontSize, FontStyle);
                    fontsKey.Close();
                }
            }
            catch
            {

            }

            return font;
        }
        #endregion

        #region 設定系統預設字型
        /// <summary>
        /// Creates the key path one level at a time, adding each child only when it is absent, then
        /// stores the first installed family, its first available style and size 10.
        /// </summary>
        private Font setDefaultFont()
        {
            RegistryKey fontsKey = Registry.CurrentUser.OpenSubKey(fontsKeyPath, true);

            if (fontsKey == null)
            {
                #region 寫入登錄檔(子機碼)
                fontsKey = Registry.CurrentUser.OpenSubKey(fontsFolder1, true);
                if (!fontsKey.GetSubKeyNames().Contains(fontsFolder2))
                {
                    fontsKey.CreateSubKey(fontsFolder2).Close();
                }
                fontsKey.Close();

                fontsKey = Registry.CurrentUser.OpenSubKey(fontsFolder1 + "\\" + fontsFolder2, true);
                if (!fontsKey.GetSubKeyNames().Contains(fontsFolder3))
                {
                    fontsKey.CreateSubKey(fontsFolder3).Close();
                }
                fontsKey.Close();
                #endregion
                fontsKey = Registry.CurrentUser.OpenSubKey(fontsKeyPath, true);
            }

            #region 設定字型
            // Families[0] is the first family in the installed list, which is also the first item
            // the name combo shows.
            FontFamily fontFamily = FontFamily.Families[0];

            // Enum.GetValues yields styles in value order, Regular, Bold, Italic, Underline,
            // Strikeout, so a family without Regular falls back to the next style it supports.
            foreach (FontStyle value in Enum.GetValues(typeof(FontStyle)))
            {
                if (fontFamily.IsStyleAvailable(value))
                {
                    FontStyle = value;
                    break;
                }
            }

            fontsKey.SetValue("FontName", fontFamily.Name); //字型
            fontsKey.SetValue("FontStyle", FontStyle.ToString()); //字體樣式
            fontsKey.SetValue("FontSize", 10d); //字號大小
            fontsKey.Close();

            FontName = fontFamily.Name;
            FontSize = 10f;
            #endregion

            return new Font(FontName, FontSize, FontStyle);
        }
        #endregion

        #region 更新控制項字型
        /// <summary>
        /// Puts the preview font on both labels, both combos and the button so the dialog itself
        /// shows the chosen face and size.
        /// </summary>
        private void updateControl()
        {
            OK_button.Font = font;

            FontName_comboBox.Font = font;
            FontSize_comboBox.Font = font;
            Font_label.Font = font;
            FontSize_label.Font = font;
        }
        #endregion

        #region FontSettings_Load
        private void FontSettings_Load(object sender, EventArgs e)
        {
            FontName_comboBox.Items.Clear();

            #region 讀取系統所有字型
            foreach (FontFamily family in FontFamily.Families)
            {
                FontName_comboBox.Items.Add(family.Name);
            }
            #endregion

            #region 讀取登錄檔是否有設定過(Font / FontSize )

            // A null result means nothing valid is stored yet, so defaults are written before
            // anything is shown.
            font = getHotKeyFont();

            if (font == null)
            {
                font = setDefaultFont();
            }
            #endregion

            #region 設定Font, FontSize
            // On a drop-down list, setting Text selects the matching item; a name or size that is
            // not in the list leaves the selection unchanged.
            FontName_comboBox.Text = font.Name;
            // The size is rounded to a whole number to match the items 8 to 14, e.g. a stored 10.0
            // becomes "10".
            FontSize_comboBox.Text = Convert.ToInt32(font.Size).ToString();
            #endregion

            #region 控制項字型
            this.updateControl();
            #endregion
        }
        #endregion

        #region ComboBox_SelectedIndexChanged
        /// <summary>
        /// Handles both combos; an empty combo keeps the previous static value, so picking only a
        /// size reuses the stored family.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region 字型
            FontName = FontName_comboBox.Text == string.Empty ? FontName : FontName_comboBox.Text;

            FontFamily newFontFamily = new FontFamily(FontName);

            foreach (FontStyle value in Enum.GetValues(typeof(FontStyle))) //選取字型之後,所對應到的 style(regular, bold , italic , underline , strike )
            {
                if (newFontFamily.IsStyleAvailable(value))
                {
                    FontStyle = value;
                    break;
                }
            }
            #endregion

            #region 字號大小
            // For example, choosing "12" sets FontSize to 12f, and the preview becomes the chosen
            // family at 12 points in its first available style.
            FontSize = FontSize_comboBox.Text == string.Empty ? FontSize : float.Parse(FontSize_comboBox.Text);
            #endregion

            font = new Font(newFontFamily, FontSize, FontStyle);

            #region 控制項字型
            this.updateControl();
            #endregion

        }
        #endregion

        #region OK_button_Click, 關閉視窗
        /// <summary>
        /// Saves the static fields, not the combo text, and writes nothing if the key is gone; the
        /// dialog closes either way.
        /// </summary>
        private void OK_button_Click(object sender, EventArgs e)
        {
            #region 寫入登錄檔
            RegistryKey fontsKey = Registry.CurrentUser.OpenSubKey(fontsKeyPath, true);

            if (fontsKey != null)
            {
                fontsKey.SetValue("FontName", FontName); //字型
                fontsKey.SetValue("FontStyle", FontStyle.ToString()); //字體樣式
                fontsKey.SetValue("FontSize", FontSize); //字號大小
                fontsKey.Close();
            }
            #endregion

            this.Close();
        }
        #endregion

        /// <summary>
        /// Resizes the form on every panel repaint to the panel size plus 40 pixels each way, e.g.
        /// a 93 by 135 panel gives a 133 by 175 form.
        /// </summary>
        private void autoLocationYPanel1_Paint(object sender, PaintEventArgs e)
        {
            this.Size = new System.Drawing.Size(autoLocationYPanel1.Size.Width + 40, autoLocationYPanel1.Size.Height + 40);
        }
    }
}
