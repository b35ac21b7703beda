using System;
namespace Dornenex.ReportService.Exceptions
{
	/// <summary>
	/// Thrown when a PDF417 setting is outside its valid range.
	/// </summary>
	public class PDF417SettingsException : ArgumentException
	{
		/// <summary>
		/// Creates the exception with a message naming the setting and its valid range.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public PDF417SettingsException(string message) : base(message)
		{
		}
	}
}
