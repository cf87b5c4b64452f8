/* Stand-in for zlib.dll as 033's Zlib class calls it (MobileUpdate.Library): compress/uncompress with
 * 32-bit int lengths, as in the Windows build. The machine's zlib (libz.so.1) takes unsigned long
 * lengths, 64 bits here, so these two pass the lengths across and call it. */
extern int compress(unsigned char *dest, unsigned long *dest_len, const unsigned char *src, unsigned long src_len);
extern int uncompress(unsigned char *dest, unsigned long *dest_len, const unsigned char *src, unsigned long src_len);

int zlib32_compress(unsigned char *dest, int *dest_len, const unsigned char *src, int src_len)
{
	unsigned long n = (unsigned long)*dest_len;
	int rc = compress(dest, &n, src, (unsigned long)src_len);
	*dest_len = (int)n;
	return rc;
}

int zlib32_uncompress(unsigned char *dest, int *dest_len, const unsigned char *src, int src_len)
{
	unsigned long n = (unsigned long)*dest_len;
	int rc = uncompress(dest, &n, src, (unsigned long)src_len);
	*dest_len = (int)n;
	return rc;
}
