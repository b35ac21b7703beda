/*
 * Stand-in for the native PDF417 font encoder (DornenexPDF417FontEncoder4.dll), which can't be
 * had here. It exports only the three functions that PDF417V4 calls, and libzint does the
 * encoding. The text it gives has one line a row: each row is written as hexadecimal digits
 * (0-9, A-F), each digit 4 modules, leftmost module in the highest bit, 1 = dark, the row's last
 * digit padded with light modules; rows are joined by eol. aspectRatio and yHeight shape only how
 * the maker's font draws the rows, so this text does not use them.
 */
#include <string.h>
#include <zint.h>

void *PDF417Encode2(const char *DataToEncode, int numRows, int numCols, int securityLevel, int fullPDF, double aspectRatio, double yHeight)
{
	struct zint_symbol *symbol = ZBarcode_Create();
	symbol->symbology = fullPDF ? BARCODE_PDF417 : BARCODE_PDF417COMP;
	symbol->option_1 = securityLevel;
	symbol->option_2 = numCols;
	symbol->option_3 = numRows;
	if (ZBarcode_Encode(symbol, (const unsigned char *) DataToEncode, (int) strlen(DataToEncode)) >= ZINT_ERROR)
	{
		ZBarcode_Delete(symbol);
		return NULL;
	}
	return symbol;
}

int PDF417ResultGetBarcodeString(void *pResult, char *sb, int *maxSize, const char *eol)
{
	struct zint_symbol *symbol = pResult;
	int written = 0;
	for (int row = 0; row < symbol->rows; row++)
	{
		for (int i = 0; row > 0 && eol[i] && written < *maxSize - 1; i++)
		{
			sb[written++] = eol[i];
		}
		for (int module = 0; module < symbol->width && written < *maxSize - 1; module += 4)
		{
			int digit = 0;
			for (int bit = 0; bit < 4; bit++)
			{
				int x = module + bit;
				digit = digit << 1 | (x < symbol->width && (symbol->encoded_data[row][x >> 3] >> (x & 7) & 1));
			}
			sb[written++] = "0123456789ABCDEF"[digit];
		}
	}
	sb[written] = '\0';
	*maxSize = written;
	return written;
}

void DestroyPDF417EncodeResult(void *pResult)
{
	ZBarcode_Delete(pResult);
}
