/*
 * Checks both encoders with xUnit. Output is split on CRLF into ten rows for a rows setting of 10,
 * and every row must match a fixed-length hex pattern. Empty input must yield the text ERROR, and
 * each out-of-range setting must make both encoders throw PDF417SettingsException.
 */
using Dornenex.ReportService;
using Dornenex.ReportService.Exceptions;
using Xunit;
namespace Dornenex.ReportService.Tests
{
	public class PDF417V4Tests
	{
		[Fact]
		public void EncodeGivesFullPDF417Rows()
		{
			string[] rows = PDF417V4.PDF417Encode("Hello World", 10, 3, -1, 0.5, 0).Split("\r\n");
			Assert.Equal(10, rows.Length);
			// Each row is 30 hex digits: FF54 and FA29 around 22 digits.
			Assert.All(rows, row => Assert.Matches("^FF54[0-9A-F]{22}FA29$", row));
		}

		[Fact]
		public void CompactEncodeGivesCompactPDF417Rows()
		{
			string[] rows = PDF417V4.PDF417CompactEncode("Hello World", 10, 3, -1, 0.5, 0).Split("\r\n");
			Assert.Equal(10, rows.Length);
			// Compact rows are 22 hex digits and have no FA29 ending.
			Assert.All(rows, row => Assert.Matches("^FF54[0-9A-F]{18}$", row));
		}

		[Fact]
		public void EncodeWithoutResultGivesError()
		{
			Assert.Equal("ERROR", PDF417V4.PDF417Encode("", 10, 3, -1, 0.5, 0));
		}

		/// <summary>
		/// Each case puts exactly one setting just outside its valid range and keeps the others
		/// valid.
		/// </summary>
		[Theory]
		[InlineData(9, 3, -1, 0.5, 0)]
		[InlineData(91, 3, -1, 0.5, 0)]
		[InlineData(10, 0, -1, 0.5, 0)]
		[InlineData(10, 31, -1, 0.5, 0)]
		[InlineData(10, 3, 9, 0.5, 0)]
		[InlineData(10, 3, -2, 0.5, 0)]
		[InlineData(10, 3, -1, 0, 0)]
		[InlineData(10, 3, -1, 0.5, -0.1)]
		public void SettingOutOfRangeThrows(int numRows, int numCols, int securityLevel, double aspectRatio, double yHeight)
		{
			Assert.Throws<PDF417SettingsException>(() => PDF417V4.PDF417Encode("Hello", numRows, numCols, securityLevel, aspectRatio, yHeight));
			Assert.Throws<PDF417SettingsException>(() => PDF417V4.PDF417CompactEncode("Hello", numRows, numCols, securityLevel, aspectRatio, yHeight));
		}
	}
}
