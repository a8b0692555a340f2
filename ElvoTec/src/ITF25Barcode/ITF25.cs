using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ITF25Barcode
{
    public class ITF25
    {
        //											   0		1       2		3        4       5      6        7       8       9
        private string[] ITF25_Code = new string[] { "NNWWN", "WNNNW", "NWNNW", "WWNNN", "NNWNW", "WNWNN", "NWWNN", "NNNWW", "WNNWN", "NWNWN" };
        private string _sCode;
        private string _sCheckDigit;
        private string _sQuietZone = "0000000000";
        private string _sLead = "1010";
        private string _sTail = "1101";

        private bool _isDisplayLabel;
        private bool _isShowCheckDigit;

        private string _sName = "ITF-25";
        private float _fMinimumAllowableScale = 0.5F;
        private float _fMaximumAllowableScale = 2;
        private float _fWidth = 1.85F;
        private float _fHeight = 0.75F;
        private float _fFontSize = 15F;
        private float _fScale = 1F;
        private float _fLineWidthDiv = 90;

        public ITF25()
        {
        }

        /// <summary>Draw an ITF-25 barcode image</summary>
        /// <param name="value">Number digits (a leading zero is added if the total length would be odd)</param>
        /// <param name="scale">Scale value (Allowable between .5 and 2)</param>
        /// <param name="width">Width of the output image</param>
        /// <param name="height">Height of the output image</param>
        /// <param name="dpiX">X resolution of the output image (Unit.Pixel)</param>
        /// <returns>The barcode image</returns>
        public Bitmap DrawItf25Bitmap(bool isDisplay, string value, float scale, int width, int height, float dpiX, bool isShowCheckDigit)
        {
            Bitmap bitmap = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bitmap);

            //1. Always clear everything and set to white first
            g.FillRectangle(Brushes.White, new Rectangle(0, 0, width, height));


            //2. Important!  The value must be an even length!  This function only paint graphic
            //	 for even length.
            int sLen = value.Length;
            // The check digit counts toward the length here, so the digits that end up encoded are
            // of even length once it is appended.
            if (isShowCheckDigit)
            {
                sLen++; // add the check digit
            }

            // A leading zero keeps the numeric value while making the pair count whole. For
            // example, "123" with no check digit becomes "0123".
            if (sLen % 2 != 0) // total code length should be even
            {
                // Code holds the padded value, so later reads of Code include the added zero.
                Code = "0" + value;
            }
            else
            {
                Code = value;
            }

            IsDisplayLabel = isDisplay;
            // The Scale setter throws when the value is outside 0.5 to 2, before anything is drawn
            // onto the bitmap.
            Scale = scale;
            IsShowCheckDigit = isShowCheckDigit;

            /// Actually draw something
            DrawItf25Barcode(g, new Point(0, 0), width / dpiX);

            //3. Clean up and return Bitmap
            g.Dispose();
            return bitmap;
        }

        /// <summary>Draw an ITF-25 barcode image</summary>
        /// <param name="g">Graphics device</param>
        /// <param name="pt">Graphics coordinate on device (not used, drawing starts at the origin)</param>
        /// <param name="widthImage">Width of the drawing area (in inch)</param>
        public void DrawItf25Barcode(Graphics g, Point pt, float widthImage)
        {
            float fScaledWidth = this.Width * this.Scale;
            // One module is the scaled width divided into 90 parts. At scale 1 this is 1.85 / 90,
            // about 0.0206 inch.
            float fLineWidth = fScaledWidth / _fLineWidthDiv;
            // The bar height leaves room for four modules below the bars. At scale 1 this is 0.75
            // - 4 * 0.0206, about 0.668 inch.
            float fLineHeight = this.Height * this.Scale - 4.0F * fLineWidth;
            // The state is saved because PageUnit and PageScale are changed below. It is restored
            // at the end so the caller's Graphics comes back as it was sent in.
            GraphicsState oldState = g.Save();

            /// Set the unit of work to inches
            g.PageUnit = GraphicsUnit.Inch;
            g.PageScale = 1.0f;

            /// Some fonts and brushes that will be used a fair bit
            SolidBrush brush = new SolidBrush(Color.Black);


            /// Build the barcode data string
            StringBuilder sb = new StringBuilder();
            Font drawFont = new Font("新細明體", _fFontSize * this.Scale, FontStyle.Bold);
            string sValue = Code;
            // The check digit is worked out from Code at draw time. Code must therefore be set
            // before this method is called.
            if (IsShowCheckDigit)
            {
                CalculateChecksumDigit();
                sValue += CheckDigit;
            }
            // The quiet zone appears at both ends because placeholder {0} is used twice. Each
            // quiet-zone character is one module of white.
            sb.AppendFormat("{0}{1}{2}{3}{0}", _sQuietZone, _sLead, ConvertToDigitPatterns(sValue), _sTail);

            string barCodes = sb.ToString();
            /// Measure and draw the supporting text.  Retain each portion so we can add to the total width
            float fTextHeight = g.MeasureString(barCodes, drawFont).Height;

            /// Draw the tall lines
            float x = widthImage / 2 - (sb.Length / 2) * fLineWidth; /// Start at white space
            float fBarY = 0.01F;

            for (int i = 0; i < sb.Length; i++)
            {
                if (barCodes.Substring(i, 1) == "1")
                {
                    if (IsDisplayLabel)
                        g.FillRectangle(brush,
                                        x,
                                        fBarY,
                                        fLineWidth,
                                        (fLineHeight - fTextHeight));
                    else
                        g.FillRectangle(brush,
                                       x,
                                       fBarY,
                                       fLineWidth,
                                       fLineHeight);

                }

                x += fLineWidth;

            }
            if (IsDisplayLabel)
            {
                float fTextWidth = g.MeasureString(sValue, drawFont).Width;
                x = widthImage / 2 - fTextWidth / 2;
                // The text starts one module below the shortened bars.
                float y = fBarY + (fLineHeight - fTextHeight) + 1.0F * fLineWidth;
                g.DrawString(sValue,
                             drawFont,
                             brush,
                             new PointF(x, y));

            }
            brush.Dispose();
            drawFont.Dispose();

            /// Reset the graphics state so that the caller gets back
            /// what they sent in, intact
            g.Restore(oldState);
        }

        /// <summary>Convert Number to digit patterns </summary>
        /// <returns>Converted digit patterns</returns>
        private string ConvertToDigitPatterns(string inputNumber)
        {
            StringBuilder sb = new StringBuilder();

            // Digits are taken in pairs, so the input must be of even length and hold only the
            // digits 0-9. An odd length makes the second index run past the end, and a non-digit
            // makes int.Parse throw.
            for (int i = 0; i < inputNumber.Length; i = i + 2)
            {
                bool isBar = true;
                string a = ITF25_Code[int.Parse(inputNumber[i].ToString())];
                string b = ITF25_Code[int.Parse(inputNumber[i + 1].ToString())];
                string ab = "";

                // This interleaves the two five-element patterns. The first digit's elements
                // become bars and the second digit's become spaces. For example, "12" gives
                // "WNNNW" and "NWNNW", which combine to "WNNWNNNNWW".
                while (a.Length > 0)
                {
                    ab = ab + a[0].ToString() + b[0].ToString();
                    a = a.Substring(1);
                    b = b.Substring(1);
                }

                foreach (char element in ab)
                {
                    // Positions alternate bar and space, starting with a bar. A narrow element (N)
                    // is one module and a wide element (W) is two, so every digit pair always
                    // yields 14 modules.
                    if (isBar)
                    {
                        if (element == 'N')
                            sb.Append("1");
                        else
                            sb.Append("11");

                    }
                    else
                    {
                        if (element == 'N')
                            sb.Append("0");
                        else
                            sb.Append("00");
                    }

                    isBar = !isBar;
                }



            }

            return sb.ToString();
        }

        /// <summary>Calculate the Mod 10 checksum of ITF-14</summary>
        public void CalculateChecksumDigit()
        {
            // Only Code is read here, so with an odd-length Code the weights line up with its own
            // characters, not with any padding.
            string sValue = Code;
            int iSum = 0;
            int iDigit = 0;

            /// Calculate the checksum digit here.
            for (int i = 0; i < sValue.Length; i++)
            {
                // The weights are 3 at even indexes and 1 at odd indexes, counted from the left of
                // Code. For example, "1234" gives 3 + 2 + 9 + 4 = 18, so the check digit is 2.
                if (i % 2 == 0)
                {
                    iSum += (sValue[i] - '0') * 3;
                }
                else
                {
                    iSum += (sValue[i] - '0');
                }
            }

            // The outer % 10 turns a sum that is a multiple of 10 into a check digit of 0 instead
            // of 10.
            iDigit = (10 - iSum % 10) % 10;
            CheckDigit = iDigit.ToString("0");
        }

        public static bool intputCharCheck(char c)
        {
            return char.IsNumber(c);
        }

        /// <summary>Name of the barcode</summary>
        public string Name
        {
            get { return (_sName); }
        }

        /// <summary>Minimum scalable value for the barcode</summary>
        public float MinimumAllowableScale
        {
            get { return (_fMinimumAllowableScale); }
        }

        /// <summary>Maximum scalable value for the barcode</summary>
        public float MaximumAllowableScale
        {
            get { return (_fMaximumAllowableScale); }
        }

        /// <summary>Overall scaled width of the barcode</summary>
        public float Width
        {
            get { return (_fWidth); }
        }

        /// <summary>Overall scaled height of the barcode</summary>
        public float Height
        {
            get { return (_fHeight); }
        }

        /// <summary>Base font size of the supplemental text used in the barcode</summary>
        public float FontSize
        {
            get { return (_fFontSize); }
        }

        /// <summary>Scales the width of bars and the height of the bar in the barcode</summary>
        public float Scale
        {
            get { return (_fScale); }
            set
            {
                // The allowed range is inclusive at both ends, 0.5 and 2. The old scale is kept
                // when the setter throws.
                if (value < _fMinimumAllowableScale ||
                    value > _fMaximumAllowableScale)
                    throw new Exception("Scale value out of allowable range.  Value must be between " +
                                        _fMinimumAllowableScale.ToString() + " and " +
                                        _fMaximumAllowableScale.ToString());

                _fScale = value;
            }
        }

        /// <summary>
        /// Barcode data
        /// </summary>
        public string Code
        {
            get { return _sCode; }
            set
            {
                _sCode = value;
            }
        }


        /// <summary>
        /// IsShowCheckDigit
        /// </summary>
        public bool IsShowCheckDigit
        {
            get { return _isShowCheckDigit; }
            set { _isShowCheckDigit = value; }
        }

        /// <summary>
        /// IsDisplayLabel
        /// </summary>
        public bool IsDisplayLabel
        {
            get { return _isDisplayLabel; }
            set { _isDisplayLabel = value; }
        }

        /// <summary>Barcode Checksum Digit value calculated in BarcodeData</summary>
        public string CheckDigit
        {
            get { return _sCheckDigit; }
            set { _sCheckDigit = value; }
        }

    }
}
