/*
 * Renders EAN-13 barcodes with System.Drawing. DrawEan13Bitmap cuts a 12-digit string into a
 * leading digit and groups of two, four and five digits, stores them in properties, and calls
 * DrawEan13Barcode. That method computes CheckDigit and encodes the next six digits with A or B
 * patterns chosen by the leading digit. The last five digits and the check digit get C patterns,
 * and the 115-module result is painted in inches. The leading digit adds no bars of its own: it
 * only selects the parity row and is printed as text left of the bars.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EAN13Barcode
{
	public class EAN13
	{
		private string _sName = "EAN-13";
		private float _fMinimumAllowableScale = 0.5f;
		private float _fMaximumAllowableScale = 2.0f;
		private float _fWidth = 1.85f;
		private float _fHeight = 0.75f;
		private float _fFontSize = 15.0f;
		private float _fScale = 1.0f;
		/// <summary>
		/// 113 modules across the 1.85 inch width, about 0.0164 inch per module at Scale 1.
		/// </summary>
		private float _fLineWidthDiv = 113.0f;
		/// <summary>
		/// The input length DrawEan13Bitmap needs; the thirteenth digit is computed, not read.
		/// </summary>
		private static int _NeedLength = 12;
		private string _sImportValue;
		private string _sCountryCode;
		private string _sCompanyNumber;
		private string _sItemReference;
		private string _sCheckDigit;
		private bool _isDisplayLabel;
		/// <summary>
		/// Seven-module patterns indexed by digit value. _aType and _bType serve the left half,
		/// chosen per position by _importTable, and _cType serves the right half.
		/// </summary>
		private string[] _aType = new string[] { "0001101", "0011001", "0010011", "0111101", "0100011", "0110001", "0101111", "0111011", "0110111", "0001011" };
		private string[] _bType = new string[] { "0100111", "0110011", "0011011", "0100001", "0011101", "0111001", "0000101", "0010001", "0001001", "0010111" };
		private string[] _cType = new string[] { "1110010", "1100110", "1101100", "1000010", "1011100", "1001110", "1010000", "1000100", "1001000", "1110100" };
		/// <summary>
		/// One row per leading digit 0-9. Letter i says whether left-half digit i uses _aType ('A')
		/// or _bType (any other letter).
		/// </summary>
		private string[] _importTable = new string[]{"AAAAAA","AABABB","AABBAB","AABBBA","ABAABB"
			,"ABBAAB","ABBBAA","ABABAB","ABABBA","ABBABA"};
		private string _sQuietZone = "0000000000";
		private string _sLeadTail = "101";
		/// <summary>
		/// Five-module center pattern between the left and right halves.
		/// </summary>
		private string _sSeparator = "01010";

		#region EAN13 Property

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
				// Inclusive range 0.5 to 2.0; a value outside it throws and keeps the old scale.
				if ((value < _fMinimumAllowableScale) || (value > _fMaximumAllowableScale))
					throw new Exception("Scale value out of allowable range.  Value must be between " + _fMinimumAllowableScale.ToString()
										 + " and " + _fMaximumAllowableScale.ToString());
				_fScale = value;
			}
		}

		public string ImportVaule
		{
			get { return _sImportValue; }
			set { _sImportValue = value; }
		}

		public string CountryCode
		{
			get { return _sCountryCode; }
			set { _sCountryCode = value; }
		}

		public bool IsDisplayLabel
		{
			get { return _isDisplayLabel; }
			set { _isDisplayLabel = value; }
		}

		public string CompanyNumber
		{
			get { return _sCompanyNumber; }
			set { _sCompanyNumber = value; }
		}

		public string ItemReference
		{
			get { return _sItemReference; }
			set { _sItemReference = value; }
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
		public Bitmap DrawEan13Bitmap(bool isDisplay, string value, float scale, int width, int height, float dpiX)
		{
			Bitmap bm = new Bitmap(width, height);
			Graphics g = Graphics.FromImage(bm);
			g.FillRectangle(SystemBrushes.Window, new Rectangle(0, 0, width, height));

			// value needs at least 12 characters or Substring throws ArgumentOutOfRangeException,
			// and characters after index 11 are ignored. "590123412345" gives 5 / 90 / 1234 /
			// 12345.
			ImportVaule = value.Substring(0, 1);
			CountryCode = value.Substring(1, 2);
			CompanyNumber = value.Substring(3, 4);
			ItemReference = value.Substring(7, 5);
			IsDisplayLabel = isDisplay;
			Scale = scale;

			// width / dpiX is the image width in inches, which matches the inch page unit used for
			// drawing.
			DrawEan13Barcode(g, new Point(0, 0), width / dpiX);
			g.Dispose();
			return bm;
		}

		/// <summary>
		/// 輸出EAN13條碼
		/// </summary>
		/// <param name="g"></param>
		/// <param name="pt"></param>
		/// <param name="widthImage"></param>
		public void DrawEan13Barcode(Graphics g, Point pt, float widthImage)
		{
			float x, fLineWidth, fBarHeight;
			float fWidth, fHeight;
			GraphicsState gs;

			fWidth = Width * Scale;
			fHeight = Height * Scale;
			fLineWidth = fWidth / _fLineWidthDiv;
			fBarHeight = fHeight - fLineWidth * 4;

			gs = g.Save();
			g.PageUnit = GraphicsUnit.Inch;
			g.PageScale = 1.0f;

			SolidBrush brush = new SolidBrush(Color.Black);
			StringBuilder patternBuilder = new StringBuilder();
			Font labelFont = new Font("新細明體", _fFontSize * Scale, FontStyle.Bold);

			// Must run before the pattern is built, since the format call reads CheckDigit.
			CalculateChecksumDigit();
			// A non-digit leading character throws FormatException; each digit 0-9 has a row.
			string parityTable = _importTable[Convert.ToInt32(ImportVaule)];
			//前空白,開始碼,國碼+前事業戶碼,中間碼,國碼後半事業戶碼+商品件數,檢查碼,後空白
			patternBuilder.AppendFormat("{0}{1}{2}{3}{4}{5}{1}{0}",
				_sQuietZone, _sLeadTail, ConvertToDigitPatterns(CountryCode + CompanyNumber, parityTable),
				_sSeparator, ConvertToDigitPatterns(ItemReference, _cType),
				ConvertToDigitPatterns(CheckDigit, _cType));

			string patterns = patternBuilder.ToString();
			// Only the height of this measurement is used, as the label font's line height.
			float fTextHeight = g.MeasureString(patterns, labelFont).Height;

			// Centers on 115 + 4 = 119 modules with integer division, so the first module starts
			// 59 module widths left of the image's middle.
			x = widthImage / 2 - ((patternBuilder.Length + 4) / 2) * fLineWidth;
			float outx = 0, y0 = 0.01f;
			for (int i = 0; i < patternBuilder.Length; i++)
			{
				if (patterns.Substring(i, 1) == "1")
				{
					// outx starts at 0. When pt.X is 0, as DrawEan13Bitmap passes, outx takes the
					// x of the first bar, the start guard, which anchors the label text.
					if (outx == pt.X) outx = x;
					// When the label is shown, the data bars (indices 13–54 and 60–101) are shortened.
					// These ranges are tied to the 115-module layout.
					if (((i > 13 && i < 55) || (i > 59 && i < 102)) && IsDisplayLabel)
						g.FillRectangle(brush, x, y0, fLineWidth, fBarHeight - fTextHeight);
					else
						g.FillRectangle(brush, x, y0, fLineWidth, fBarHeight);
				}
				x += fLineWidth;
			}

			if (IsDisplayLabel)
			{
				// The leading digit is printed in the space left of the start guard and ends
				// exactly at outx. Each following group advances by its measured width plus four
				// modules.
				x = outx - g.MeasureString(ImportVaule, labelFont).Width;
				float yy = y0 + (fBarHeight - fTextHeight) + 1 * fLineWidth;
				g.DrawString(ImportVaule, labelFont, brush, new PointF(x, yy));
				x += g.MeasureString(ImportVaule, labelFont).Width + 4 * fLineWidth;
				g.DrawString(CountryCode + CompanyNumber, labelFont, brush, new PointF(x, yy));
				x += g.MeasureString(CountryCode + CompanyNumber, labelFont).Width + 4 * fLineWidth;
				g.DrawString(ItemReference + CheckDigit, labelFont, brush, new PointF(x, yy));
			}
			brush.Dispose();
			labelFont.Dispose();
			g.Restore(gs);
		}

		/// <summary>
		/// Left-half encoder: character i picks _aType or _bType from importTable[i], so the parity
		/// string must be at least as long as the input. For leading digit 5 the row is "ABBAAB",
		/// so digit 9 in position 0 uses _aType[9]. A non-digit character throws FormatException.
		/// </summary>
		private String ConvertToDigitPatterns(string inputNumber, string importTable)
		{
			StringBuilder sb = new StringBuilder();
			int index = 0;
			for (int i = 0; i < inputNumber.Length; i++)
			{
				index = Convert.ToInt32(inputNumber.Substring(i, 1));
				if (importTable[i] == 'A')
				{
					sb.Append(_aType[index]);
				}
				else
				{
					sb.Append(_bType[index]);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Right-half encoder: each digit selects its seven-module row from the given table.
		/// </summary>
		private String ConvertToDigitPatterns(string inputNumber, string[] patterns)
		{
			StringBuilder sb = new StringBuilder();
			int index = 0;
			for (int i = 0; i < inputNumber.Length; i++)
			{
				index = Convert.ToInt32(inputNumber.Substring(i, 1));
				sb.Append(patterns[index]);
			}
			return sb.ToString();
		}

		/// <summary>
		/// 計算計數檢查碼
		/// </summary>
		public void CalculateChecksumDigit()
		{
			// The leading digit comes last in this string, so it gets the weight of position 12.
			string sData = CountryCode + CompanyNumber + ItemReference + ImportVaule;

			int iSum = 0;
			int iDigit = 0;

			for (int i = 1; i <= sData.Length; i++)
			{
				iDigit = Convert.ToInt32(sData.Substring(i - 1, 1));
				// Odd 1-based positions weigh 3 and even positions 1. For 5 / 90 / 1234 / 12345
				// the string is 901234123455, the weighted sum is 83, and the check digit is (10 -
				// 3) % 10 = 7.
				if (i % 2 == 0)
				{
					iSum += iDigit;
				}
				else
				{
					iSum += iDigit * 3;
				}
			}

			// The outer % 10 turns a sum ending in 0 into check digit 0 instead of 10.
			int iCheckSum = (10 - (iSum % 10)) % 10;

			CheckDigit = iCheckSum.ToString();
		}

		public static bool intputCharCheck(char c)
		{
			return Char.IsNumber(c);
		}

		public static int getNeedLength()
		{
			return _NeedLength;
		}
	}
}
