/*
 * Draws EAN-13, EAN-8, Code 39 and ITF barcodes into bitmaps and reads them back by pixel colour,
 * checking check digits, guard patterns, bar heights with and without the text label, and the
 * extra width a check character adds. Modules turns one pixel row into a string of '1' and '0'
 * modules plus a height for each bar, while Span measures from the first to the last dark pixel.
 */
using System.Drawing;
using System.Linq;
using System.Text;
using Xunit;

public class BarcodeTests
{
    const float Scale = 2f;

    // Reads the bars back from the bitmap: one character per module from the first bar on, and each
    // bar's height in pixels.
    static string Modules(Bitmap bm, float divisor, int count, out int[] heights)
    {
        // m is the width of one module in pixels, derived from Scale, the divisor and the bitmap's
        // horizontal dpi; sampling at k + 0.5 modules hits the middle of each module and not an
        // edge shared with its neighbour.
        float m = 1.85f * Scale / divisor * Graphics.FromImage(bm).DpiX;
        int y = 5, first = 0;
        while (bm.GetPixel(first, y).R > 128) first++;
        var sb = new StringBuilder();
        heights = new int[count];
        for (int k = 0; k < count; k++)
        {
            int x = (int)(first + (k + 0.5f) * m);
            if (x >= bm.Width) break;
            int h = 0;
            while (bm.GetPixel(x, y + h).R < 128) h++;
            heights[k] = h;
            sb.Append(h > 0 ? '1' : '0');
        }
        return sb.ToString();
    }

    [Fact]
    public void EAN13_check_digit_bars_and_tall_guards()
    {
        var ean = new EAN13Barcode.EAN13();
        int[] tallHeights, h;
        string bars = Modules(ean.DrawEan13Bitmap(false, "590123412345", Scale, 500, 160, 96f), 113f, 95, out tallHeights);
        Assert.Equal("7", ean.CheckDigit);
        Assert.True(Enumerable.Range(0, 95).Where(k => bars[k] == '1').All(k => tallHeights[k] == tallHeights[0]));
        // EAN-13 has 95 modules: start guard 101 at 0, six 7-module digits, centre guard 01010 at
        // 45, six more digits, end guard 101 at 92. Check digit for 590123412345 with weights
        // 1,3,1,3…: 83, and 10 minus 3 gives 7.
        Assert.Equal("101", bars.Substring(0, 3));
        Assert.Equal("01010", bars.Substring(45, 5));
        Assert.Equal("1000100", bars.Substring(85, 7)); // check digit 7, right-hand pattern
        Assert.Equal("101", bars.Substring(92, 3));

        // With the label the guards keep their full height and every data bar is shorter.
        Modules(ean.DrawEan13Bitmap(true, "590123412345", Scale, 500, 160, 96f), 113f, 95, out h);
        foreach (int guard in new[] { 0, 2, 46, 48, 92, 94 }) Assert.Equal(tallHeights[0], h[guard]);
        for (int k = 3; k < 92; k++)
            if (bars[k] == '1' && (k < 45 || k > 49)) Assert.True(h[k] < tallHeights[0] - 5, "data bar " + k + " is short");
    }

    [Fact]
    public void EAN8_check_digit_bars_and_tall_guards()
    {
        var ean = new EAN8Barcode.EAN8();
        int[] tallHeights, h;
        // EAN-8 has 67 modules, with the centre guard at 31 and the end guard at 64. Check for
        // 5512345 with weights 3,1,3…: 53, so 7.
        string bars = Modules(ean.DrawEan8Bitmap(false, "5512345", Scale, 400, 160, 96f), 113f, 67, out tallHeights);
        Assert.Equal("7", ean.CheckDigit);
        Assert.Equal("101", bars.Substring(0, 3));
        Assert.Equal("01010", bars.Substring(31, 5));
        Assert.Equal("1000100", bars.Substring(57, 7));
        Assert.Equal("101", bars.Substring(64, 3));
        Modules(ean.DrawEan8Bitmap(true, "5512345", Scale, 400, 160, 96f), 113f, 67, out h);
        foreach (int guard in new[] { 0, 2, 32, 34, 64, 66 }) Assert.Equal(tallHeights[0], h[guard]);
        for (int k = 3; k < 64; k++)
            if (bars[k] == '1' && (k < 31 || k > 35)) Assert.True(h[k] < tallHeights[0] - 5, "data bar " + k + " is short");
    }

    [Fact]
    public void Code39_adds_the_mod_43_check_character_as_one_more_symbol()
    {
        var code = new Code39Barcode.Code39();
        code.Code = "CODE39";
        code.CalculateChecksumDigit();
        // Mod 43 with C=12, O=24, D=13, E=14, 3 and 9: the sum 75 leaves 32, which is W.
        Assert.Equal("W", code.CheckDigit);
        Bitmap a = code.DrawCode39Bitmap(false, "CODE39", 1f, 900, 120, 96f, false);
        Bitmap b = code.DrawCode39Bitmap(false, "CODE39", 1f, 900, 120, 96f, true);
        Assert.Equal("W", code.CheckDigit);
        // The last argument true appends the check character as one more symbol, so the bars span
        // further.
        Assert.True(Span(b) > Span(a));
        // A character with no bars counts nothing in the check either.
        code.DrawCode39Bitmap(false, "CODe39", 1f, 900, 120, 96f, true);
        // Lowercase e adds nothing: 12+24+13+3+9 = 61 leaves 18, which is I; "barcode" has no bars
        // at all, so its sum 0 gives "0".
        Assert.Equal("I", code.CheckDigit);
        code.DrawCode39Bitmap(false, "barcode", 1f, 900, 120, 96f, true);
        Assert.Equal("0", code.CheckDigit);
    }

    static int Span(Bitmap bm)
    {
        int first = 0, last = bm.Width - 1;
        while (bm.GetPixel(first, 5).R > 128) first++;
        while (bm.GetPixel(last, 5).R > 128) last--;
        return last - first;
    }

    [Fact]
    public void ITF_pads_to_an_even_count_and_appends_the_check_digit()
    {
        var itf = new ITF25Barcode.ITF25();
        Bitmap plain = itf.DrawItf25Bitmap(false, "1234", 1f, 600, 120, 96f, false);
        Assert.Equal("1234", itf.Code);
        Bitmap bm = itf.DrawItf25Bitmap(false, "1234", 1f, 600, 120, 96f, true);
        // Four digits plus a check digit would be odd, so a leading 0 is added. With weights 3,1
        // from the right, 4·3+3+2·3+1 = 22 gives check digit 8.
        Assert.Equal("01234", itf.Code);
        Assert.Equal("8", itf.CheckDigit);
        Assert.True(Span(bm) > Span(plain));
    }
}
