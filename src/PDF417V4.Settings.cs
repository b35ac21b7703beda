/*
 * Validates PDF417 settings by checking rows, columns, security level, aspect ratio and Y height
 * in that order. It throws a PDF417SettingsException naming the first setting out of range and
 * returns normally when all pass.
 */
using Dornenex.ReportService.Exceptions;
namespace Dornenex.ReportService
{
	public partial class PDF417V4
	{
		/// <summary>
		/// Throws a PDF417SettingsException when a setting is outside the range that the public methods document.
		/// </summary>
		private static void CheckPDF417Settings(int numRows, int numCols, int securityLevel, double aspectRatio, double yHeight)
		{
			if (numRows < 10 || numRows > 90)
			{
				throw new PDF417SettingsException("Rows must be from 10 to 90 inclusive.");
			}
			if (numCols < 1 || numCols > 30)
			{
				throw new PDF417SettingsException("Columns must be from 1 to 30 inclusive.");
			}
			// -1 and 0 through 8 form one continuous range, so a single bounds check covers both
			// the automatic value and the explicit levels.
			if (securityLevel < -1 || securityLevel > 8)
			{
				throw new PDF417SettingsException("Security level must be -1 (automatic) or from 0 to 8.");
			}
			// Zero is rejected here, while the Y height check below accepts zero.
			if (aspectRatio <= 0)
			{
				throw new PDF417SettingsException("Aspect ratio must be greater than 0.");
			}
			if (yHeight < 0)
			{
				throw new PDF417SettingsException("Y height must be 0 or more.");
			}
		}
	}
}
