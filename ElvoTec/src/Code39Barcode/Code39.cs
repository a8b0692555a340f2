/*
 * Renders Code 39 barcodes with System.Drawing. A table maps each supported character to a
 * 12-module bar/space string. DrawCode39Bitmap stores the value and options in the properties and
 * passes a new bitmap's Graphics to DrawCode39Barcode, which builds one '0'/'1' module string and
 * paints each '1' as a black bar in inch units. Drawing reads Code, Scale, IsDisplayLabel and
 * IsShowCheckDigit from instance state, so they must be set before it runs. With the check digit
 * on, CalculateChecksumDigit runs first, and its CheckDigit is appended to both the bars and the
 * label.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;

namespace Code39Barcode
{
	public class Code39
	{
		/// <summary>
		/// Regex character class that matches any character outside the set of digits, uppercase
		/// letters, '-', '.', whitespace, '$', '/', '+' and '%'. Because \s matches any whitespace,
		/// tabs and newlines are inside the set too, so a match marks a character outside it.
		/// </summary>
		public static string RegularStr = "[^0-9A-Z\\-\\.\\s$\\/+%]";
		/// <summary>
		/// The 43 encodable characters in checksum order: a character's index is its value, so
		/// '0'..'9' weigh 0..9, 'A' weighs 10 and '%' weighs 42. The sum modulo 43 indexes back
		/// into this string.
		/// </summary>
		private static string _checkTable = "0123456789" + "ABCDEFGHIJKLMNOPQRSTUVWXYZ" + "-. $/+%";

		/// <summary>
		/// Maps a char to its pattern; init_Code39 fills it. In each value '1' is a bar module and
		/// '0' a space module, as the drawing loop reads them. Keys are chars, so lookups must use
		/// a char, not a string.
		/// </summary>
		private Hashtable C39_Code = new Hashtable();
		private string _sName = "Code39";
		private float _fMinimumAllowableScale = 0.5f;
		private float _fMaximumAllowableScale = 2.0f;
		private float _fWidth = 1.85f;
		private float _fHeight = 0.75f;
		private float _fFontSize = 15.0f;
		private float _fScale = 1.0f;
		/// <summary>
		/// The width is split into this many modules: fLineWidth = Width * Scale / 90, so at Scale
		/// 1.0 a module is 1.85 / 90 ≈ 0.0206 inch.
		/// </summary>
		private float _fLineWidthDiv = 90.0f;
		private string _sLeadTail;
		private string _sCode;
		private string _sCheckDigit;
		private bool _isDisplayLabel;
		private bool _isShowCheckDigit;

		/// <summary>
		/// Ten blank modules before the start character and after the stop character.
		/// </summary>
		private string _sQuietZone = "0000000000";
		/// <summary>
		/// A single space module placed before, between and after the character patterns.
		/// </summary>
		private string _Gap = "0";

		public Code39()
		{
			init_Code39();
		}

		public Code39(float fWidth)
		{
			_fWidth = fWidth;
			init_Code39();
		}

		/// <summary>
		/// Both constructors call this. Clear lets a repeated call run without Hashtable.Add
		/// throwing on duplicate keys. '*' frames each barcode through _sLeadTail and is absent
		/// from _checkTable.
		/// </summary>
		private void init_Code39()
		{
			C39_Code.Clear();
			C39_Code.Add('0', "101001101101");
			C39_Code.Add('1', "110100101011");
			C39_Code.Add('2', "101100101011");
			C39_Code.Add('3', "110110010101");
			C39_Code.Add('4', "101001101011");
			C39_Code.Add('5', "110100110101");
			C39_Code.Add('6', "101100110101");
			C39_Code.Add('7', "101001011011");
			C39_Code.Add('8', "110100101101");
			C39_Code.Add('9', "101100101101");
			C39_Code.Add('A', "110101001011");
			C39_Code.Add('B', "101101001011");
			C39_Code.Add('C', "110110100101");
			C39_Code.Add('D', "101011001011");
			C39_Code.Add('E', "110101100101");
			C39_Code.Add('F', "101101100101");
			C39_Code.Add('G', "101010011011");
			C39_Code.Add('H', "110101001101");
			C39_Code.Add('I', "101101001101");
			C39_Code.Add('J', "101011001101");
			C39_Code.Add('K', "110101010011");
			C39_Code.Add('L', "101101010011");
			C39_Code.Add('M', "110110101001");
			C39_Code.Add('N', "101011010011");
			C39_Code.Add('O', "110101101001");
			C39_Code.Add('P', "101101101001");
			C39_Code.Add('Q', "101010110011");
			C39_Code.Add('R', "110101011001");
			C39_Code.Add('S', "101101011001");
			C39_Code.Add('T', "101011011001");
			C39_Code.Add('U', "110010101011");
			C39_Code.Add('V', "100110101011");
			C39_Code.Add('W', "110011010101");
			C39_Code.Add('X', "100101101011");
			C39_Code.Add('Y', "110010110101");
			C39_Code.Add('Z', "100110110101");
			C39_Code.Add('-', "100101011011");
			C39_Code.Add('.', "110010101101");
			C39_Code.Add(' ', "100110101101");
			C39_Code.Add('$', "100100100101");
			C39_Code.Add('/', "100100101001");
			C39_Code.Add('+', "100101001001");
			C39_Code.Add('%', "101001001001");
			C39_Code.Add('*', "100101101101");

			// Cached start/stop pattern, written at both ends of the module string.
			_sLeadTail = C39_Code['*'].ToString();
		}

		#region Code39 Property

		public string Name
		{
			get { return _sName; }
		}

		public float MinimumAllowableScale
		{
			get { return _fMinimumAllowableScale; }
		}

		public float MaximumAllowableScale
		{
			get { return _fMaximumAllowableScale; }
		}

		public float Width
		{
			get { return _fWidth; }
		}

		public float Height
		{
			get { return _fHeight; }
		}

		public float FontSize
		{
			get { return _fFontSize; }
		}

		public float Scale
		{
			get { return _fScale; }
			set
			{
				// Both bounds are inclusive: 0.5 and 2.0 are accepted, while 0.49 throws before
				// _fScale changes.
				if ((value < _fMinimumAllowableScale) || (value > _fMaximumAllowableScale))
					throw new Exception("Scale value out of allowable range.  Value must be between " + _fMinimumAllowableScale.ToString()
										 + " and " + _fMaximumAllowableScale.ToString());
				_fScale = value;
			}
		}

		public string Code
		{
			get { return _sCode; }
			set { _sCode = value; }
		}

		public bool IsShowCheckDigit
		{
			get { return _isShowCheckDigit; }
			set { _isShowCheckDigit = value; }
		}

		public bool IsDisplayLabel
		{
			get { return _isDisplayLabel; }
			set { _isDisplayLabel = value; }
		}

		public string CheckDigit
		{
			get { return _sCheckDigit; }
			set { _sCheckDigit = value; }
		}

		#endregion

		/// <summary>
		/// 輸出條碼圖片
		/// </summary>
		/// <param name="value">條碼數值</param>
		/// <param name="scale">寬度比率</param>
		/// <param name="width">圖片寬度</param>
		/// <param name="height">圖片高度</param>
		/// <param name="dpiX">螢幕解析度</param>
		/// <returns></returns>
		public Bitmap DrawCode39Bitmap(bool isDisplay, string value, float scale, int width, int height, float dpiX, bool isShowCheckDigit)
		{
			// The bitmap size is in pixels but the barcode is drawn in inches. width / dpiX below
			// converts the width to inches for centering, e.g. 300 px at 96 dpi gives 3.125
			// inches.
			Bitmap bm = new Bitmap(width, height);
			Graphics g = Graphics.FromImage(bm);
			g.FillRectangle(SystemBrushes.Window, new Rectangle(0, 0, width, height));

			// These setters must run before DrawCode39Barcode, which reads the values back from
			// the properties. An out-of-range scale throws here from the Scale setter.
			Code = value;
			IsDisplayLabel = isDisplay;
			Scale = scale;
			IsShowCheckDigit = isShowCheckDigit;
			DrawCode39Barcode(g, new Point(0, 0), width / dpiX);
			g.Dispose();
			return bm;
		}

		/// <summary>
		/// 輸出Code39條碼
		/// </summary>
		/// <param name="g"></param>
		/// <param name="pt"></param>
		/// <param name="widthImage"></param>
		public void DrawCode39Barcode(Graphics g, Point pt, float widthImage)
		{
			float x, fLineWidth, fBarHeight;
			float fWidth, fHeight;
			GraphicsState gs;

			// Module width and bar height come from the fixed 1.85 x 0.75 inch size times Scale.
			// Bars stop four module widths short of the full height.
			fWidth = Width * Scale;
			fHeight = Height * Scale;
			fLineWidth = fWidth / _fLineWidthDiv;
			fBarHeight = fHeight - fLineWidth * 4;

			// Saving the state and switching to inches puts every coordinate below in inches.
			// Restore at the end returns the caller's Graphics to its previous unit and scale.
			gs = g.Save();
			g.PageUnit = GraphicsUnit.Inch;
			g.PageScale = 1.0f;

			SolidBrush brush = new SolidBrush(Color.Black);
			StringBuilder patternBuilder = new StringBuilder();
			Font labelFont = new Font("新細明體", _fFontSize * Scale, FontStyle.Bold);

			// A local copy, so the check digit joins the encoded text without changing Code.
			string checkedCode = Code;

			if (IsShowCheckDigit)
			{
				CalculateChecksumDigit();

				checkedCode += CheckDigit;
			}
			// Layout: quiet zone, '*', the data patterns wrapped in gap modules, '*', quiet zone.
			// For "AB": 10 + 12 + (1 + 13 + 13) + 12 + 10 = 71 modules.
			patternBuilder.AppendFormat("{0}{1}{2}{1}{0}",
				_sQuietZone, _sLeadTail,
				ConvertToDigitPatterns(checkedCode));

			string patterns = patternBuilder.ToString();
			// Only the height of this measurement is used, as the label font's line height in
			// inches.
			float fTextHeight = g.MeasureString(patterns, labelFont).Height;

			// Centers the bars. For 71 modules, integer 71 / 2 = 35, so the first module starts 35
			// module widths left of the image's middle.
			x = widthImage / 2 - (patternBuilder.Length / 2) * fLineWidth;
			float outx = x, y0 = 0.01f;
			for (int i = 0; i < patternBuilder.Length; i++)
			{
				if (patterns.Substring(i, 1) == "1")
				{
					// With the label on, each bar is shortened by the text height so the text fits
					// underneath.
					if (IsDisplayLabel)
						g.FillRectangle(brush, x, y0, fLineWidth, fBarHeight - fTextHeight);
					else
						g.FillRectangle(brush, x, y0, fLineWidth, fBarHeight);
				}
				x += fLineWidth;
			}

			if (IsDisplayLabel)
			{
				string labelText = Code;
				if (IsShowCheckDigit)
				{
					labelText += CheckDigit;
				}

				float sw = g.MeasureString(labelText, labelFont).Width;
				// The label is centered on its own measured width, independent of where the bars
				// start.
				outx = widthImage / 2 - sw / 2;

				x = outx;
				// The text starts one module below the shortened bars.
				float yy = y0 + (fBarHeight - fTextHeight) + 1 * fLineWidth;
				g.DrawString(labelText, labelFont, brush, new PointF(x, yy));
			}
			brush.Dispose();
			labelFont.Dispose();
			g.Restore(gs);
		}

		/// <summary>
		/// Appends a gap module first and one after each character's pattern, so n characters give
		/// 1 + 13n modules. A character without a key looks up null, and appending a null string
		/// adds nothing.
		/// </summary>
		private String ConvertToDigitPatterns(string inputNumber)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(_Gap);
			for (int i = 0; i < inputNumber.Length; i++)
			{
				char key = inputNumber[i];
				sb.Append((string)C39_Code[key]);
				sb.Append(_Gap);
			}
			return sb.ToString();
		}

		/// <summary>
		/// 計算計數檢查碼
		/// </summary>
		public void CalculateChecksumDigit()
		{
			// The result goes to CheckDigit rather than being returned.
			string sData = Code;

			int iSum = 0;

			for (int i = 0; i < sData.Length; i++)
			{
				// For "AB": 10 + 11 = 21, and 21 % 43 = 21 selects 'L'. A character outside the
				// table adds nothing, as it adds no bars.
				iSum += Math.Max(0, _checkTable.IndexOf(sData[i]));
			}

			// The remainder is 0..42, so it is always a valid index into the 43-character table.
			int iCheckSum = iSum % 43;

			CheckDigit = Convert.ToString(_checkTable[iCheckSum]);
		}

		public static bool intputCharCheck(char c)
		{
			// True for the 43 characters of _checkTable; '*' and lowercase letters give false.
			return _checkTable.IndexOf(c) >= 0;
		}
	}
}
