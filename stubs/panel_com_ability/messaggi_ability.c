/* Stand-in for the voice-message library messaggi_ability.dll: keeps the voice messages in the program's flash
   image buffer. Build: cc -shared -fPIC -o libmessaggi_ability.so messaggi_ability.c
   Message i has a 10-byte header at i*10 (start LE32, end LE32, coding LE16) and its samples at [start, end):
   8-bit unsigned mono, coding 1 at 11025 Hz, coding 2 at 5512 Hz. Lengths are given in tenths of a second.
   Messages are taken from WAV files (tts.wav written by the speech engine, file.wav chosen by the user) in the
   folder passed as channel; there is no sound card here, so playing and recording do nothing. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define HEADERS 640 /* room for 64 headers before the first sample */

static int rate(int coding) { return coding == 1 ? 11025 : 5512; }
static unsigned int rd32(const unsigned char *p) { return p[0] | p[1] << 8 | p[2] << 16 | (unsigned int)p[3] << 24; }
static void wr32(unsigned char *p, unsigned int v) { p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24; }

static int is_void(const unsigned char *buf, int len, int n)
{
	if (n < 0 || n * 10 + 10 > len || n * 10 + 10 > HEADERS) return 1;
	unsigned int s = rd32(buf + n * 10), e = rd32(buf + n * 10 + 4);
	return !(e > s && e <= (unsigned int)len && s >= HEADERS);
}

static unsigned int used_end(const unsigned char *buf, int len)
{
	unsigned int end = HEADERS;
	for (int i = 0; i * 10 + 10 <= HEADERS && i * 10 + 10 <= len; i++)
		if (!is_void(buf, len, i) && rd32(buf + i * 10 + 4) > end) end = rd32(buf + i * 10 + 4);
	return end;
}

int set_fixed_messages(unsigned char *buf, int len) { return 1; }
int InizializzaOggetti(int n) { return 1; }
/* void is a header with no samples (zeroed or erased flash); one that points out of the flash is left to the caller's checks */
int message_is_void(unsigned char *buf, int len, int n)
{
	return n < 0 || n * 10 + 10 > len || rd32(buf + n * 10 + 4) <= rd32(buf + n * 10);
}
int play_message(unsigned char *buf, int len, int n, const char *canale) { return !is_void(buf, len, n); }
int stop_message(void) { return 1; }
int record_message(unsigned char *buf, int len, int n, const char *codifica, const char *canale) { return 0; }
void put_message_in_buffer(unsigned char *buf, int len, int n, const char *canale) { }

int load_message_features(unsigned char *buf, int len, int n)
{
	if (is_void(buf, len, n)) return 0;
	unsigned int s = rd32(buf + n * 10), e = rd32(buf + n * 10 + 4);
	return (int)((e - s) * 10ULL / rate(buf[n * 10 + 8] | buf[n * 10 + 9] << 8));
}

void clean_selected_messages(unsigned char *buf, int len, int n)
{
	if (n < 0 || n * 10 + 10 > HEADERS || n * 10 + 10 > len) return;
	if (!is_void(buf, len, n)) {
		unsigned int s = rd32(buf + n * 10), e = rd32(buf + n * 10 + 4), end = used_end(buf, len);
		memmove(buf + s, buf + e, end - e);
		memset(buf + end - (e - s), 0, e - s);
		for (int i = 0; i * 10 + 10 <= HEADERS; i++)
			if (i != n && !is_void(buf, len, i) && rd32(buf + i * 10) >= e) {
				wr32(buf + i * 10, rd32(buf + i * 10) - (e - s));
				wr32(buf + i * 10 + 4, rd32(buf + i * 10 + 4) - (e - s));
			}
	}
	memset(buf + n * 10, 0, 10);
}

int get_message_space(unsigned char *buf, int len, int n, const char *codifica)
{
	unsigned int free_bytes = len > HEADERS ? len - used_end(buf, len) : 0;
	if (!is_void(buf, len, n)) free_bytes += rd32(buf + n * 10 + 4) - rd32(buf + n * 10);
	return (int)(free_bytes * 10ULL / rate(codifica && codifica[0] == '1' ? 1 : 2));
}

/* reads <canale>/<name> (a PCM WAV) into message n at the coding's rate */
static void from_wav(unsigned char *buf, int len, int n, const char *canale, const char *name, const char *codifica)
{
	char path[4096];
	snprintf(path, sizeof path, "%s/%s", canale ? canale : ".", name);
	for (char *p = path; *p; p++) if (*p == '\\') *p = '/';
	FILE *f = fopen(path, "rb");
	if (!f) return;
	fseek(f, 0, SEEK_END);
	long size = ftell(f);
	fseek(f, 0, SEEK_SET);
	unsigned char *w = malloc(size > 0 ? size : 1);
	size = fread(w, 1, size, f);
	fclose(f);
	int channels = 0, srate = 0, bits = 0;
	unsigned char *data = NULL;
	unsigned int dlen = 0;
	for (long pos = 12; size >= 12 && memcmp(w, "RIFF", 4) == 0 && pos + 8 <= size; ) {
		unsigned int clen = rd32(w + pos + 4);
		if (memcmp(w + pos, "fmt ", 4) == 0 && pos + 24 <= size) {
			channels = w[pos + 10] | w[pos + 11] << 8;
			srate = rd32(w + pos + 12);
			bits = w[pos + 22] | w[pos + 23] << 8;
		} else if (memcmp(w + pos, "data", 4) == 0) {
			data = w + pos + 8;
			dlen = clen < (unsigned int)(size - pos - 8) ? clen : (unsigned int)(size - pos - 8);
		}
		pos += 8 + clen + (clen & 1);
	}
	if (data && channels > 0 && srate > 0 && (bits == 8 || bits == 16)) {
		int coding = codifica && codifica[0] == '1' ? 1 : 2;
		unsigned int frames = dlen / (channels * bits / 8);
		unsigned long long out = (unsigned long long)frames * rate(coding) / srate;
		clean_selected_messages(buf, len, n);
		unsigned int start = used_end(buf, len);
		if (start + out > (unsigned int)len) out = len > (int)start ? len - start : 0;
		for (unsigned long long i = 0; i < out; i++) {
			unsigned int fr = (unsigned int)(i * srate / rate(coding));
			const unsigned char *smp = data + (size_t)fr * channels * bits / 8;
			buf[start + i] = bits == 8 ? smp[0] : (unsigned char)((smp[1] ^ 0x80));
		}
		if (out > 0 && n >= 0 && n * 10 + 10 <= HEADERS) {
			wr32(buf + n * 10, start);
			wr32(buf + n * 10 + 4, start + (unsigned int)out);
			buf[n * 10 + 8] = coding;
			buf[n * 10 + 9] = 0;
		}
	}
	free(w);
}

void esegui_speech(unsigned char *buf, int len, int n, const char *canale, const char *codifica)
{
	from_wav(buf, len, n, canale, "tts.wav", codifica);
}

void put_message_from_file(unsigned char *buf, int len, int n, const char *canale, const char *codifica)
{
	from_wav(buf, len, n, canale, "file.wav", codifica);
}
