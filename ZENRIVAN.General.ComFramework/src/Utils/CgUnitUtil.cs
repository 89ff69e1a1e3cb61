/*
 * Converts lengths between Inch, Inch001, Milimeter and Pixel units, and scales progress values to
 * whole percentages. Each length conversion switches on EgLengthUnit; pixel input is first turned
 * into inches by dividing by dpi. The RectangleF overloads convert each field separately, using
 * dpiX for X and Width and dpiY for Y and Height. Overloads without dpi pass 1, so one pixel
 * counts as one inch. An unknown unit is reported through CgDebugUtil, and the value comes back
 * unchanged.
 */
using System.Drawing;

namespace ZENRIVAN.General.ComFramework.Utils
{
	/// <summary>
	/// 単位に関するユーティリティクラスです。
	/// </summary>
	public static class CgUnitUtil
	{
		
		/// <summary>
		/// Maps value, a 0 to 100 percentage within one section, into that section's share of the
		/// whole. For example, sectionCount 4, section 1 and value 50 give a band of 25 starting at
		/// 25, so the result is 25 + 0.5 × 25 = 37.5, then 37.
		/// </summary>
		public static int ToPercentage(int sectionCount, int section, int value)
		{
			double divisionFactor = (double)100 / sectionCount;
			double unitBeginFactor = divisionFactor * section;
			double unitEndingFatcor = divisionFactor * (section + 1);

			double convertFactor = (double)value / sectionCount;
			// The band width end minus begin equals divisionFactor, so value / sectionCount /
			// divisionFactor reduces to value / 100, the fraction of the section done.
			convertFactor /= (unitEndingFatcor - unitBeginFactor);//セクション別対応ファクターを計算
			convertFactor = unitBeginFactor + (convertFactor * divisionFactor);

			// Rounded through CgNumericUtil.ToRoundDown to zero decimal places, then clamped to 0
			// through 100, so a section index out of range still gives a valid percentage.
			convertFactor = CgNumericUtil.ToRoundDown(convertFactor, 0);
			convertFactor = convertFactor < 0 ? 0 : convertFactor;
			convertFactor = convertFactor > 100 ? 100 : convertFactor;

			return (int)convertFactor;
		}
		public static int ToPercentage(int max, int value)
		{
			return ToPercentage((double)max, (double)value);
		}
		/// <summary>
		/// Returns 100 when max is zero or negative or when value exceeds max; otherwise it returns
		/// value / max × 100, rounded and clamped, so 1 of 3 gives 33.
		/// </summary>
		public static int ToPercentage(double max, double value)
		{
			int percentage = 100;
			if (max > 0 && value <= max)
			{
				double convertFactor = (double)value / max * 100;
				convertFactor = CgNumericUtil.ToRoundDown(convertFactor, 0);
				convertFactor = convertFactor < 0 ? 0 : convertFactor;
				convertFactor = convertFactor > 100 ? 100 : convertFactor;

				percentage = (int)convertFactor;
			}

			return percentage;
		}
		/// <summary>
		/// First turns value of max into a percentage, then places it in the section's band: 2 of 4
		/// in section 1 of 4 gives 50, then 37.
		/// </summary>
		public static int ToPercentage(int sectionCount, int section, int max, int value)
		{
			int percentage = ToPercentage(max, value);
			percentage = ToPercentage(sectionCount, section, percentage);

			return percentage;
		}

		// インチに変換する
		public static double ToInch(EgLengthUnit unit, double value)
		{
			return ToInch(unit, value, 1);
		}
		public static double ToInch(EgLengthUnit unit, double value, int dpi)
		{
			double convertValue = value;
			switch (unit)
			{
				case EgLengthUnit.Inch:
					//変換不要
					break;
				case EgLengthUnit.Inch001:
					convertValue = value / 100;
					break;
				case EgLengthUnit.Milimeter:
					convertValue = value / CgUnitUtil._MILIMETER_PER_INCH;
					break;
				case EgLengthUnit.Pixel:
					// dpi is an int but value is a double, so this is a floating-point division; a
					// dpi of 0 gives infinity or NaN instead of an exception.
					convertValue = value / dpi;
					break;
				// For an unhandled unit, the case is logged and the input is returned unconverted.
				default:
					CgDebugUtil.WriteUnhandledCase("CgUnitUtil", "ToInch()", unit.ToString());
					break;
			}

			return convertValue;
		}
		public static RectangleF ToInch(EgLengthUnit unit, RectangleF rectangle)
		{
			return ToInch(unit, rectangle, 1, 1);
		}
		public static RectangleF ToInch(EgLengthUnit unit, RectangleF rectangle, int dpiX, int dpiY)
		{
			float x = (float)ToInch(unit, rectangle.X, dpiX);
			float y = (float)ToInch(unit, rectangle.Y, dpiY);
			float width = (float)ToInch(unit, rectangle.Width, dpiX);
			float height = (float)ToInch(unit, rectangle.Height, dpiY);

			return new RectangleF(x, y, width, height);
		}

		// インチ００１に変換する
		public static double ToInch001(EgLengthUnit unit, double value)
		{
			return ToInch001(unit, value, 1);
		}
		public static double ToInch001(EgLengthUnit unit, double value, int dpi)
		{
			double convertValue = value;
			switch (unit)
			{
				case EgLengthUnit.Inch:
					convertValue = value * 100;
					break;
				case EgLengthUnit.Inch001:
					//変換不要
					break;
				case EgLengthUnit.Milimeter:
					// Dividing millimetres by 0.254 gives Inch001 units: 25.4 mm becomes 100.
					convertValue = value / CgUnitUtil._MILIMETER_PER_INCH001;
					break;
				case EgLengthUnit.Pixel:
					// Pixels are converted to inches through ToInch first, then multiplied by 100
					// because Inch001 is one hundredth of an Inch.
					convertValue = ToInch(unit, value, dpi) * 100;
					break;
				default:
					CgDebugUtil.WriteUnhandledCase("CgUnitUtil", "ToInch001", unit.ToString());
					break;
			}

			return convertValue;
		}
		public static RectangleF ToInch001(EgLengthUnit unit, RectangleF rectangle)
		{
			return ToInch001(unit, rectangle, 1, 1);
		}
		public static RectangleF ToInch001(EgLengthUnit unit, RectangleF rectangle, int dpiX, int dpiY)
		{
			float x = (float)ToInch001(unit, rectangle.X, dpiX);
			float y = (float)ToInch001(unit, rectangle.Y, dpiY);
			float width = (float)ToInch001(unit, rectangle.Width, dpiX);
			float height = (float)ToInch001(unit, rectangle.Height, dpiY);

			return new RectangleF(x, y, width, height);
		}

		// ミリに変換する
		public static double ToMillimeter(EgLengthUnit unit, double value)
		{
			return ToMillimeter(unit, value, 1);
		}
		public static double ToMillimeter(EgLengthUnit unit, double value, int dpi)
		{
			double convertValue = value;
			switch (unit)
			{
				case EgLengthUnit.Inch:
					convertValue = value * CgUnitUtil._MILIMETER_PER_INCH;
					break;
				case EgLengthUnit.Inch001:
					convertValue = value * CgUnitUtil._MILIMETER_PER_INCH001;
					break;
				case EgLengthUnit.Milimeter:
					//変換不要
					break;
				case EgLengthUnit.Pixel:
					convertValue = ToInch(unit, value, dpi) * CgUnitUtil._MILIMETER_PER_INCH;
					break;
				default:
					CgDebugUtil.WriteUnhandledCase("CgUnitUtil", "ToMillimeter()", unit.ToString());
					break;
			}

			return convertValue;
		}
		public static RectangleF ToMillimeter(EgLengthUnit unit, RectangleF rectangle)
		{
			return ToMillimeter(unit, rectangle, 1, 1);
		}
		public static RectangleF ToMillimeter(EgLengthUnit unit, RectangleF rectangle, int dpiX, int dpiY)
		{
			float x = (float)ToMillimeter(unit, rectangle.X, dpiX);
			float y = (float)ToMillimeter(unit, rectangle.Y, dpiY);
			float width = (float)ToMillimeter(unit, rectangle.Width, dpiX);
			float height = (float)ToMillimeter(unit, rectangle.Height, dpiY);

			return new RectangleF(x, y, width, height);
		}

		// ピクセルに変換する
		public static double ToPixel(EgLengthUnit unit, double value, int dpi)
		{
			// Pixels are obtained as inches times dpi, so Pixel input comes back unchanged. For
			// example, 10 mm at 96 dpi gives 10 / 25.4 × 96, about 37.8.
			return CgUnitUtil.ToInch(unit, value, dpi) * dpi;
		}
		public static RectangleF ToPixel(EgLengthUnit unit, RectangleF rectangle, int dpiX, int dpiY)
		{
			// The float cast binds to ToInch's result before the multiplication, so the product
			// with dpiX is computed in float.
			float x = (float)CgUnitUtil.ToInch(unit, rectangle.X, dpiX) * dpiX;
			float y = (float)CgUnitUtil.ToInch(unit, rectangle.Y, dpiY) * dpiY;
			float width = (float)CgUnitUtil.ToInch(unit, rectangle.Width, dpiX) * dpiX;
			float height = (float)CgUnitUtil.ToInch(unit, rectangle.Height, dpiY) * dpiY;

			return new RectangleF(x, y, width, height);
		}

		// プライベート定数

		/// <summary>
		/// ミリ２インチです。Imageクラスの DpiX、DpiYプロパティはpixel/inch (ピクセル/インチ)の単位で算出するので、
		/// １インチ25.4ムリであることから、そのまま変換に使います。
		/// </summary>
		private const float _MILIMETER_PER_INCH = 25.4f;
		/// <summary>
		/// Millimetres per Inch001 unit: 2.54 / 10 = 0.254, one hundredth of 25.4.
		/// </summary>
		private const float _MILIMETER_PER_INCH001 = 2.54f / 10;
	}
}
