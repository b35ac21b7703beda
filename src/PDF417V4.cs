using System.Runtime.InteropServices;
using System.Text;
using Dornenex.ReportService.Exceptions;
using System;
using System.Security.Permissions;
namespace Dornenex.ReportService
{
	/// <summary>
	/// This is a component that can be used to PDF417 2D barcode images.
	/// </summary>
	public partial class PDF417V4
	{
		#region DLL Entry Points
        [DllImport("DornenexPDF417FontEncoder4.dll", CharSet = CharSet.Ansi)]
        private static extern System.IntPtr PDF417Encode2(string DataToEncode, int numRows, int numCols, int securityLevel, int fullPDF, double aspectRatio, double yHeight);


        [DllImport("DornenexPDF417FontEncoder4.dll", CharSet = CharSet.Ansi)]
        private static extern int PDF417ResultGetBarcodeString(System.IntPtr pResult, StringBuilder sb, ref int maxSize, string eol);

        [DllImport("DornenexPDF417FontEncoder4.dll")]
        private static extern void DestroyPDF417EncodeResult(System.IntPtr pResult);
		#endregion
		#region public methods

        /// <summary>
        /// Returns the PDF417 encoded string representing the data in the dataToEncode parameter.
        /// </summary>
        /// <param name="strDataToEncode">The string that must be encoded.</param>
        /// <param name="numRows">The number of rows to use in in the PDF417 barcode.  Valid numbers for Rows are 10 to 90 inclusive.
        /// Certain combinations of Rows and Width may result in Rows being corrected.</param>
        /// <param name="numCols">The number of columns to use in in the PDF417 barcode.  Valid numbers for Columns are 1 to 30 inclusive.
        /// Certain combinations of Rows and Width may result in amount being capped at the maximum which is 30 columns.</param>
        /// <param name="securityLevel">The error correction level.  Default value is -1 which leaves the error correction level to be
        /// calculated automatically.  Use this parameter to adjust the error correction level manually. </param>
        /// <param name="aspectRatio">The aspect ratio to use for the X / Y dimensions of the barcode.  The scale of the resulting barcode is
        /// not relevant for this parameter. Decreasing the value of Aspect Ratio will decrease the width of the encoded barcode without
        /// decreasing the height.  This may be necessary to get the barcode to scan properly with some technologies.  The default value 
        /// for this parameter is 0.5.</param>		
        /// <param name="yHeight">This parameter is specifically designed for customers using printers. This is equivalent the to Module Height or
        /// Work Height for linear barcodes. The position of each row of code is represented by a vector 
        /// in the object data structure rather than being stored as a pixel by pixel image.  The Y dimension of the object is applied to a row 
        /// as it is drawn.  The Y dimension is interpreted as inches so a Yheight of 0.4000 means that for each row of PDF417 code data the vector is 
        /// 0.4000 print units long.  If a single character is presented for encoding then 0.4000 using our PDF417 font produces a barcode that is roughly 0.4000 inches
        /// in height.  When Y dimension is set to 0 the height of the barcode is used to calculate the Y dimension. </param>
        /// <returns>A string containing a PDF417 encoded barcode or an error message.</returns>
        public static string PDF417Encode(string strDataToEncode, int numRows, int numCols, int securityLevel, double aspectRatio, double yHeight)
        {
            PDF417V4.CheckPDF417Settings(numRows, numCols, securityLevel, aspectRatio, yHeight);
            SecurityPermission permission = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
            // The assert lets callers without unmanaged-code permission reach the native encoder;
            // it stays in force until this method returns.
            permission.Assert();
            // Passing 1 as fullPDF selects the full PDF417 variant; the compact method passes 0
            // and is otherwise identical.
            System.IntPtr results = PDF417Encode2(strDataToEncode, numRows, numCols, securityLevel, 1, aspectRatio, yHeight);


            // A zero handle means the native encoder produced no result, so there is nothing to
            // read or destroy; callers get the literal "ERROR" rather than an exception.
            if (results == System.IntPtr.Zero)
            {
                return "ERROR";
            }

            StringBuilder sb = new StringBuilder(8096);

            // maxSize must equal the StringBuilder capacity so the native side knows how many
            // characters it may write; it is passed by ref and may be updated by the call.
            int maxSize = 8096;

            // Rows come back joined by CR LF, so the result can be shown as multi-line text in the
            // barcode font.
            PDF417ResultGetBarcodeString(results, sb, ref maxSize, "\r\n");

            // The native result must be released only after its string has been copied into sb;
            // reading from the handle after this call is not allowed.
            DestroyPDF417EncodeResult(results);

            return sb.ToString();

        }

		/// <summary>
		/// Returns the PDF417Compact encoded string representing the data in the dataToEncode parameter.
		/// </summary>
		/// <param name="strDataToEncode">The string that must be encoded.</param>
		/// <param name="numRows">The number of rows to use in in the PDF417Compact barcode.  Valid numbers for Rows are 10 to 90 inclusive.
		/// Certain combinations of Rows and Width may result in Rows being corrected.</param>
		/// <param name="numCols">The number of columns to use in in the PDF417Compact barcode.  Valid numbers for Columns are 1 to 30 inclusive.
		/// Certain combinations of Rows and Width may result in amount being capped at the maximum which is 30 columns.</param>
        /// <param name="securityLevel">The error correction level.  Default value is -1 which leaves the error correction level to be
        /// calculated automatically.  Use this parameter to adjust the error correction level manually. </param>
        /// <param name="aspectRatio">The aspect ratio to use for the X / Y dimensions of the barcode.  The scale of the resulting barcode is
        /// not relevant for this parameter. Decreasing the value of Aspect Ratio will decrease the width of the encoded barcode without
        /// decreasing the height.  This may be necessary to get the barcode to scan properly with some technologies.  The default value 
        /// for this parameter is 0.5.</param>		
        /// <param name="yHeight">This parameter is specifically designed for customers using printers. This is equivalent the to Module Height or
        /// Work Height for linear barcodes. The position of each row of code is represented by a vector 
        /// in the object data structure rather than being stored as a pixel by pixel image.  The Y dimension of the object is applied to a row 
        /// as it is drawn.  The Y dimension is interpreted as inches so a Yheight of 0.4000 means that for each row of PDF417 code data the vector is 
        /// 0.4000 print units long.  If a single character is presented for encoding then 0.4000 using our PDF417 font produces a barcode that is roughly 0.4000 inches
        /// in height.  When Y dimension is set to 0 the height of the barcode is used to calculate the Y dimension. </param>
        /// <returns>A string containing a PDF417Compact encoded barcode or an error message.</returns>
        public static string PDF417CompactEncode(string strDataToEncode, int numRows, int numCols, int securityLevel, double aspectRatio, double yHeight)
        {
            PDF417V4.CheckPDF417Settings(numRows, numCols, securityLevel, aspectRatio, yHeight);
            SecurityPermission permission = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
            permission.Assert();

            // fullPDF of 0 requests the compact variant, which the native encoder builds from the
            // same row, column and height settings.
            System.IntPtr results = PDF417Encode2(strDataToEncode, numRows, numCols, securityLevel, 0, aspectRatio, yHeight);

            // No handle was allocated, so skipping DestroyPDF417EncodeResult here leaks nothing.
            if (results == System.IntPtr.Zero)
            {
                return "ERROR";
            }

            StringBuilder sb = new StringBuilder(8096);

            // Keep this in step with the capacity above; if one changes without the other, the
            // native writer may be told a size the buffer does not have.
            int maxSize = 8096;

            PDF417ResultGetBarcodeString(results, sb, ref maxSize, "\r\n");

            // Free the native result only after copying the barcode text out, so every non-zero
            // handle is destroyed exactly once.
            DestroyPDF417EncodeResult(results);

            return sb.ToString();

        }
		#endregion
	}
}
