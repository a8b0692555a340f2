/*
 * Checks that the font dialog stores the chosen family and size under the current user's registry
 * key, and that both static readers return them. The key is deleted first, so both readers start
 * at null. The combo boxes are set through their private fields, then OK is pressed.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using multiLingualFont;
using Xunit;

// Run with a HOME of its own: Mono keeps HKCU under $HOME/.mono/registry.
public class FontSettingsTests
{
    const string Key = "SOFTWARE\\SOLVODOR\\MULTI_LINGUAL_FONT";

    [Fact]
    public void Chosen_font_and_size_are_saved_and_read_back()
    {
        Registry.CurrentUser.DeleteSubKeyTree(Key, false);
        Assert.Null(FontSettings.getHotKeyFont());
        Assert.Null(FontSettings.getHotKeyFontArguments());

        using (var form = new FontSettings())
        {
            form.Show();
            // The first open writes the default font.
            Assert.NotNull(FontSettings.getHotKeyFont());
            // Any installed family will do, and taking one from FontFamily.Families ensures that
            // the name exists on this machine.
            string family = FontFamily.Families[FontFamily.Families.Length - 1].Name;
            Ui.Get<ComboBox>(form, "FontName_comboBox").Text = family;
            Ui.Get<ComboBox>(form, "FontSize_comboBox").Text = "12";
            Ui.Get<Button>(form, "OK_button").PerformClick();

            Font saved = FontSettings.getHotKeyFont();
            Assert.Equal(family, saved.Name);
            Assert.Equal(12f, saved.Size);
            Assert.StartsWith(family + ",", FontSettings.getHotKeyFontArguments());
            Assert.EndsWith(",12", FontSettings.getHotKeyFontArguments());
        }
    }
}
