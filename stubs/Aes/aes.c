/* Stand-in for aes.dll, the native AES block cipher that 033's AES class (MobileUpdate.Library) calls
 * through a Mono dllmap: aes_set_key / aes_encrypt / aes_decrypt on one 16-byte block, with the context
 * laid out as that class declares it (Nkey, Nrnd, Sr[4], Ekey[64], Dkey[64], Emode). Plain FIPS-197 AES;
 * mode 1 = encrypt, 2 = decrypt, 3 = both (the class passes 3). Returns 1 on success, 0 on a bad key length. */
#include <stdint.h>
#include <string.h>

typedef struct { uint32_t Nkey, Nrnd, Sr[4], Ekey[64], Dkey[64], Emode; } aes_ctx;

static uint8_t sbox[256], rsbox[256];

static uint8_t xt(uint8_t x) { return (uint8_t)((x << 1) ^ ((x >> 7) * 0x1b)); }

static uint8_t mul(uint8_t a, uint8_t b)
{
	uint8_t r = 0;
	for (; b; b >>= 1, a = xt(a))
		if (b & 1) r ^= a;
	return r;
}

/* S-box: multiplicative inverse in GF(2^8), then the affine map */
__attribute__((constructor)) static void init(void)
{
	for (int i = 0; i < 256; i++) {
		uint8_t inv = 0, s, x;
		for (int j = 1; i && j < 256; j++)
			if (mul((uint8_t)i, (uint8_t)j) == 1) { inv = (uint8_t)j; break; }
		s = x = inv;
		for (int k = 0; k < 4; k++) { x = (uint8_t)((x << 1) | (x >> 7)); s ^= x; }
		s ^= 0x63;
		sbox[i] = s;
		rsbox[s] = (uint8_t)i;
	}
}

int aes_set_key(const uint8_t *key, uint32_t n_bytes, uint32_t mode, aes_ctx *cx)
{
	uint8_t *w = (uint8_t *)cx->Ekey, t[4], u, rc = 1;
	uint32_t nk = n_bytes / 4, i;
	if (n_bytes != 16 && n_bytes != 24 && n_bytes != 32) return 0;
	memcpy(w, key, n_bytes);
	for (i = nk; i < 4 * (nk + 7); i++) {
		memcpy(t, w + 4 * (i - 1), 4);
		if (i % nk == 0) {
			u = t[0]; t[0] = sbox[t[1]] ^ rc; t[1] = sbox[t[2]]; t[2] = sbox[t[3]]; t[3] = sbox[u];
			rc = xt(rc);
		} else if (nk > 6 && i % nk == 4) {
			for (int k = 0; k < 4; k++) t[k] = sbox[t[k]];
		}
		for (int k = 0; k < 4; k++) w[4 * i + k] = w[4 * (i - nk) + k] ^ t[k];
	}
	memcpy(cx->Dkey, cx->Ekey, sizeof cx->Ekey);
	cx->Nkey = nk;
	cx->Nrnd = nk + 6;
	cx->Emode = mode;
	return 1;
}

static void addkey(uint8_t *s, const uint8_t *k) { for (int i = 0; i < 16; i++) s[i] ^= k[i]; }

int aes_encrypt(const uint8_t *in, uint8_t *out, const aes_ctx *cx)
{
	const uint8_t *w = (const uint8_t *)cx->Ekey;
	uint8_t s[16], t[16];
	memcpy(s, in, 16);
	addkey(s, w);
	for (uint32_t r = 1; r <= cx->Nrnd; r++) {
		for (int i = 0; i < 16; i++) t[i] = sbox[s[(i + 4 * (i % 4)) % 16]];	/* SubBytes, ShiftRows */
		for (int c = 0; r < cx->Nrnd && c < 4; c++) {				/* MixColumns */
			uint8_t *a = t + 4 * c, a0 = a[0], e = a[0] ^ a[1] ^ a[2] ^ a[3];
			a[0] ^= e ^ xt(a[0] ^ a[1]); a[1] ^= e ^ xt(a[1] ^ a[2]);
			a[2] ^= e ^ xt(a[2] ^ a[3]); a[3] ^= e ^ xt(a[3] ^ a0);
		}
		addkey(t, w + 16 * r);
		memcpy(s, t, 16);
	}
	memcpy(out, s, 16);
	return 1;
}

int aes_decrypt(const uint8_t *in, uint8_t *out, const aes_ctx *cx)
{
	const uint8_t *w = (const uint8_t *)cx->Dkey;
	uint8_t s[16], t[16];
	memcpy(s, in, 16);
	addkey(s, w + 16 * cx->Nrnd);
	for (uint32_t r = cx->Nrnd; r-- > 0;) {
		for (int i = 0; i < 16; i++) t[i] = rsbox[s[(i + 16 - 4 * (i % 4)) % 16]];	/* InvShiftRows, InvSubBytes */
		addkey(t, w + 16 * r);
		for (int c = 0; r > 0 && c < 4; c++) {						/* InvMixColumns */
			uint8_t *a = t + 4 * c, a0 = a[0], a1 = a[1], a2 = a[2], a3 = a[3];
			a[0] = mul(a0, 14) ^ mul(a1, 11) ^ mul(a2, 13) ^ mul(a3, 9);
			a[1] = mul(a0, 9) ^ mul(a1, 14) ^ mul(a2, 11) ^ mul(a3, 13);
			a[2] = mul(a0, 13) ^ mul(a1, 9) ^ mul(a2, 14) ^ mul(a3, 11);
			a[3] = mul(a0, 11) ^ mul(a1, 13) ^ mul(a2, 9) ^ mul(a3, 14);
		}
		memcpy(s, t, 16);
	}
	memcpy(out, s, 16);
	return 1;
}
