/*
 * Renders EAN-8 barcodes with System.Drawing. DrawEan8Bitmap splits a 7-digit string into a
 * three-digit CountryCode and a four-digit ItemReference. DrawEan8Barcode then computes CheckDigit
 * from those seven digits and encodes the first four with A patterns and the last three plus the
 * check digit with C patterns. It paints the 87-module string in inches and can print four digits
 * under each half.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EAN8Barcode
{
	public class EAN8
	{
		private string _sName = "EAN-8";
		private float _fMinimumAllowableScale = 0.5f;
		private float _fMaximumAllowableScale = 2.0f;
		private float _fWidth = 1.85f;
		private float _fHeight = 0.75f;
		private float _fFontSize = 15.0f;
		private float _fScale = 1.0f;
		/// <summary>
		/// 113 modules across the 1.85 inch width, the same module size as in EAN13, even though
		/// this layout has only 87 modules.
		/// </summary>
		private float _fLineWidthDiv = 113.0f;
		/// <summary>
		/// The input length DrawEan8Bitmap needs; the eighth digit is computed.
		/// </summary>
		private static int _NeedLength = 7;
		private string _sCountryCode;
		private string _sCompanyNumber;
		private string _sItemReference;
		private string _sCheckDigit;
		private bool _isDisplayLabel;
		/// <summary>
		/// Seven-module patterns indexed by digit value. _aType encodes the left four digits and
		/// _cType the right four.
		/// </summary>
		private string[] _aType = new string[] { "0001101", "0011001", "0010011", "0111101", "0100011", "0110001", "0101111", "0111011", "0110111", "0001011" };
		private string[] _bType = new string[] { "0100111", "0110011", "0011011", "0100001", "0011101", "0111001", "0000101", "0010001", "0001001", "0010111" };
		private string[] _cType = new string[] { "1110010", "1100110", "1101100", "1000010", "1011100", "1001110", "1010000", "1000100", "1001000", "1110100" };
		private string _sQuietZone = "0000000000";
		private string _sLeadTail = "101";
		/// <summary>
		/// Five-module center pattern between the halves.
		/// </summary>
		private string _sSeparator = "01010";

		#region EAN8 Property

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

		#region 無用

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

		#endregion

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
		public Bitmap DrawEan8Bitmap(bool isDisplay, string value, float scale, int width, int height, float dpiX)
		{
			Bitmap bm = new Bitmap(width, height);
			Graphics g = Graphics.FromImage(bm);
			g.FillRectangle(SystemBrushes.Window, new Rectangle(0, 0, width, height));

			// value needs at least 7 characters or Substring throws. "9638507" gives CountryCode
			// 963 and ItemReference 8507.
			CountryCode = value.Substring(0, 3);
			ItemReference = value.Substring(3, 4);
			IsDisplayLabel = isDisplay;
			Scale = scale;

			// width / dpiX converts the pixel width to inches, matching the inch page unit used
			// for drawing.
			DrawEan8Barcode(g, new Point(0, 0), width / dpiX);
			g.Dispose();
			return bm;
		}

		/// <summary>
		/// 輸出EAN8條碼
		/// </summary>
		/// <param name="g"></param>
		/// <param name="pt"></param>
		/// <param name="widthImage"></param>
		public void DrawEan8Barcode(Graphics g, Point pt, float widthImage)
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
			//前空白,開始碼,國碼+前事業戶碼,中間碼,國碼後半事業戶碼+商品件數,檢查碼,後空白
			patternBuilder.AppendFormat("{0}{1}{2}{3}{4}{5}{6}{1}{0}",
				_sQuietZone, _sLeadTail, ConvertToDigitPatterns(CountryCode, _aType),
				ConvertToDigitPatterns(ItemReference.Substring(0, 1), _aType), _sSeparator,
				ConvertToDigitPatterns(ItemReference.Substring(1, ItemReference.Length - 1), _cType),
				ConvertToDigitPatterns(CheckDigit, _cType));

			string patterns = patternBuilder.ToString();
			float fTextHeight = g.MeasureString(patterns, labelFont).Height;

			// Integer (87 + 4) / 2 = 45, so the first module starts 45 module widths left of
			// center.
			x = widthImage / 2 - ((patternBuilder.Length + 4) / 2) * fLineWidth;
			float outx = 0, y0 = 0.01f;
			for (int i = 0; i < patternBuilder.Length; i++)
			{
				if (patterns.Substring(i, 1) == "1")
				{
					// When pt.X is 0, as DrawEan8Bitmap passes, outx takes the x of the first bar,
					// the start guard.
					if (outx == pt.X) outx = x;
					// When the label is shown, the data bars at indices 13–40 and 46–73 are cut by the text
					// height. All others, including the start and end guards, keep full height.
					// These ranges follow the 87-module layout and must change with it.
					if (((i > 13 && i < 41) || (i > 45 && i < 74)) && IsDisplayLabel)
						g.FillRectangle(brush, x, y0, fLineWidth, fBarHeight - fTextHeight);
					else
						g.FillRectangle(brush, x, y0, fLineWidth, fBarHeight);
				}
				x += fLineWidth;
			}

			if (IsDisplayLabel)
			{
				// The left label group starts four modules right of the start guard. The right
				// group follows after that group's measured width plus three modules, and the text
				// sits two modules below the shortened bars.
				x = outx + 4 * fLineWidth;
				float yy = y0 + (fBarHeight - fTextHeight) + 2 * fLineWidth;
				g.DrawString(CountryCode + ItemReference.Substring(0, 1), labelFont, brush, new PointF(x, yy));
				x += g.MeasureString(CountryCode + ItemReference.Substring(0, 1), labelFont).Width + 3 * fLineWidth;
				g.DrawString(ItemReference.Substring(1, ItemReference.Length - 1) + CheckDigit, labelFont, brush, new PointF(x, yy));
			}
			brush.Dispose();
			labelFont.Dispose();
			g.Restore(gs);
		}

		/// <summary>
		/// Each digit picks its seven-module row; a non-digit character throws FormatException.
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
			string sData = CountryCode + ItemReference;

			int iSum = 0;
			int iDigit = 0;

			// Weights 3,1,3,1,3,1,3 over the seven digits. For 9638507: 27 + 6 + 9 + 8 + 15 + 0 +
			// 21 = 86, 86 % 10 = 6, so the check digit is 4.
			for (int i = 1; i <= sData.Length; i++)
			{
				iDigit = Convert.ToInt32(sData.Substring(i - 1, 1));
				if (i % 2 == 0)
				{
					iSum += iDigit;
				}
				else
				{
					iSum += iDigit * 3;
				}
			}

			// The outer % 10 turns a sum ending in 0 into check digit 0 rather than 10.
			int iCheckSum = (10 - (iSum % 10)) % 10;

			CheckDigit = iCheckSum.ToString();
		}

		public static bool intputCharCheck(char c)
		{
			// Tests a single character with Char.IsNumber; the length rule comes from
			// getNeedLength.
			return Char.IsNumber(c);
		}

		public static int getNeedLength()
		{
			return _NeedLength;
		}
	}
}
