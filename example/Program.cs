/*
 * Prints full and compact PDF417 encodings of the first argument.
 */
using System;
using Dornenex.ReportService;

string text = args[0];
Console.WriteLine(PDF417V4.PDF417Encode(text, 10, 3, -1, 0.5, 0));
Console.WriteLine();
Console.WriteLine(PDF417V4.PDF417CompactEncode(text, 10, 3, -1, 0.5, 0));
