/* Stand-in for the type-0 panel (GSM/PSTN dialler) that Centrale1's Comm talks to: serves its memory image on a pseudo-terminal. */
/*
 * Usage: centrale1panel IMAGE LINK
 *   IMAGE  the panel's state, kept in a file (created with factory contents when missing):
 *          0x00000-0x0FFFF  memory, read and written by the framed protocol
 *          0x10000          SIM phone book, entries 0-111 of 80 bytes (number 40, text 40)
 *          0x12300          modem data, 12 fields of 64 bytes (see MODEM_*)
 *          0x12600          last SMS sent: number 40, text 200
 *          0x126F0          the credit query's reply, 64 bytes
 *   LINK   a symlink created to the pseudo-terminal's slave (the port name the program is given).
 * Binary mode: 8-byte header (command 0 read / 1 write, 0, 0, address high, address low, 0, length,
 * sum of the 7 bytes); a read is answered with the data and their sum, a write with the sum of its
 * payload. A write to 0x4002 enters the modem pass-through: AT commands ended by CR, until a lone 0x00.
 * Every write is saved to IMAGE at once.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

#define MEM 0x10000
#define PB_OFF 0x10000
#define PB_N 112
#define PB_LEN 80
#define MODEM_OFF (PB_OFF + PB_N * PB_LEN)
#define MODEM_LEN 64
enum { MODEM_OPER, MODEM_CSQ, MODEM_IMEI, MODEM_IMEISV, MODEM_IMSI, MODEM_SW, MODEM_HW, MODEM_FS, MODEM_DATE, MODEM_TIME, MODEM_MAKER, MODEM_MODEL, MODEM_N };
#define SMS_OFF (MODEM_OFF + MODEM_N * MODEM_LEN)
#define CREDIT_OFF (SMS_OFF + 240)
#define IMG_LEN (CREDIT_OFF + MODEM_LEN)

#define ADDR_AT 0x4002
#define ADDR_REVISION 0xFED4

static unsigned char img[IMG_LEN];
static const char *imgpath;
static const char *linkpath;
static int master = -1;

static void save(void)
{
    char tmp[4096];
    snprintf(tmp, sizeof tmp, "%s.tmp", imgpath);
    FILE *f = fopen(tmp, "wb");
    if (!f || fwrite(img, 1, IMG_LEN, f) != IMG_LEN) { perror("save"); exit(1); }
    fclose(f);
    rename(tmp, imgpath);
}

static void put(int off, const void *p, int n) { memcpy(img + off, p, n); }
static void putstr(int off, const char *s) { strcpy((char *)img + off, s); }

/* Factory contents: erased memory (0xFF) with the revision, codes, RAM variables and modem data. */
static void factory(void)
{
    static const unsigned char serialkey[11] = { 0x01, 0x23, 0x45, 0x67, 0x00, 0x01, 0x00, 0x02, 0x03, 0x04, 0x05 };
    static const unsigned char cid[4] = { 0x0A, 0x0A, 0x0A, 0x01 };
    memset(img, 0xFF, MEM);
    memset(img + MEM, 0, IMG_LEN - MEM);
    put(ADDR_REVISION, "2.01", 4);
    put(0xFEC0, serialkey, 11);
    put(0x2B88, "0000", 4);                    /* installer code, 0xFF padded */
    put(0x2B8E, "0001", 4);                    /* user code, 0xFF padded */
    put(0x2B94, cid, 4);                       /* Contact ID user code */
    memset(img + 0x0A00, 0, 4);                /* clock */
    memset(img + 0x0A04, 0, 160);              /* event log, empty */
    for (int i = 0; i < 5; i++) { img[0x0AA4 + 2 * i] = 1000 & 0xFF; img[0x0AA5 + 2 * i] = 1000 >> 8; }  /* 10 kohm on each input */
    img[0x0AAE] = 0; img[0x0AAF] = 0;          /* log wrapped flag, tail */
    memset(img + 0x0AB0, 100, 5);              /* live input corrections */
    memset(img + 0x2BCE, 100, 5);              /* stored input corrections */
    img[0x0AB5] = 0x20;                        /* GSM, model 0, disarmed */
    img[0x040E] = 1000 & 0xFF; img[0x040F] = 1000 >> 8;   /* battery */
    img[0x0410] = 1000 & 0xFF; img[0x0411] = 1000 >> 8;
    memset(img + 0x0420, 0, 22);               /* input states */
    const char *modem[MODEM_N] = { "I TIM", "20,0", "351234567890123", "35123456789012301", "222011234567890", "07.03.402",
        "1.0", "1.0", "Jun 10 2008", "10:00:00", "TELIT", "GM862-GSM" };
    for (int i = 0; i < MODEM_N; i++) putstr(MODEM_OFF + i * MODEM_LEN, modem[i]);
    putstr(CREDIT_OFF, "Credito residuo 10,00 EUR");
}

static void load(void)
{
    FILE *f = fopen(imgpath, "rb");
    if (!f) { factory(); save(); return; }
    size_t n = fread(img, 1, IMG_LEN, f);
    fclose(f);
    if (n < MEM) { fprintf(stderr, "%s: short image\n", imgpath); exit(1); }
}

static void cleanup(int sig) { unlink(linkpath); _exit(sig ? 128 + sig : 0); }

/* Blocking read of exactly n bytes from the master. */
static void readn(unsigned char *p, int n)
{
    while (n > 0) {
        ssize_t r = read(master, p, n);
        if (r > 0) { p += r; n -= r; }
        else if (r < 0 && errno != EINTR && errno != EAGAIN && errno != EIO) { perror("read"); cleanup(0); }
        else if (r <= 0) usleep(2000);
    }
}

static void writes(const void *p, int n)
{
    const unsigned char *q = p;
    while (n > 0) {
        ssize_t w = write(master, q, n);
        if (w > 0) { q += w; n -= w; } else if (errno != EINTR && errno != EAGAIN) { perror("write"); return; }
    }
}

static char *field(int i) { return (char *)img + MODEM_OFF + i * MODEM_LEN; }

static void reply(const char *body)
{
    char out[1024];
    int n = body[0] ? snprintf(out, sizeof out, "\r\n%s\r\n\r\nOK", body) : snprintf(out, sizeof out, "\r\nOK");
    writes(out, n);
}

/* Copies the quoted string that starts at or after p into dst, at most max characters (ended by 0 when shorter); returns the char after the closing quote. */
static const char *quoted(const char *p, char *dst, int max)
{
    dst[0] = 0;
    p = strchr(p, '"');
    if (!p) return NULL;
    const char *e = strchr(p + 1, '"');
    if (!e) return NULL;
    int n = e - p - 1 < max ? (int)(e - p - 1) : max;
    memcpy(dst, p + 1, n);
    if (n < max) dst[n] = 0;
    return e + 1;
}

/* One AT command (without its CR). */
static void at(const char *cmd)
{
    char body[512];
    if (!strcmp(cmd, "AT+COPS?")) { snprintf(body, sizeof body, "+COPS: 0,0,\"%.63s\"", field(MODEM_OPER)); reply(body); }
    else if (!strcmp(cmd, "AT+CSQ")) { snprintf(body, sizeof body, "+CSQ: %.63s", field(MODEM_CSQ)); reply(body); }
    else if (!strcmp(cmd, "AT+CGSN")) reply(field(MODEM_IMEI));
    else if (!strcmp(cmd, "AT+CGSN?")) { snprintf(body, sizeof body, "IMEI: %.63s\r\nIMEISV: %.63s", field(MODEM_IMEI), field(MODEM_IMEISV)); reply(body); }
    else if (!strcmp(cmd, "AT+CIMI")) reply(field(MODEM_IMSI));
    else if (!strcmp(cmd, "AT+CGMR")) {
        /* a 2.0x firmware's modem gives no FS ver line */
        int n = snprintf(body, sizeof body, "SW ver: %.63s\r\nHW ver: %.63s\r\n", field(MODEM_SW), field(MODEM_HW));
        if (memcmp(img + ADDR_REVISION, "2.0", 3)) n += snprintf(body + n, sizeof body - n, "FS ver: %.63s\r\n", field(MODEM_FS));
        snprintf(body + n, sizeof body - n, "Build Date: %.63s\r\nBuild Time: %.63s", field(MODEM_DATE), field(MODEM_TIME));
        reply(body);
    }
    else if (!strcmp(cmd, "AT+CGMI")) reply(field(MODEM_MAKER));
    else if (!strcmp(cmd, "AT+CGMM")) reply(field(MODEM_MODEL));
    else if (!strncmp(cmd, "AT+CUSD=1,", 10)) { snprintf(body, sizeof body, "+CUSD: 0,\"%.80s\",15", (char *)img + CREDIT_OFF); reply(body); }
    else if (!strncmp(cmd, "AT+CPBR=", 8)) {
        int n = atoi(cmd + 8);
        unsigned char *e = img + PB_OFF + n * PB_LEN;
        if (n < 1 || n >= PB_N) { writes("\r\nERROR", 7); return; }
        if (e[0] || e[40]) { snprintf(body, sizeof body, "+CPBR: %d,\"%.40s\",129,\"%.40s\"", n, e, e + 40); reply(body); }
        else reply("");
    }
    else if (!strncmp(cmd, "AT+CPBW=", 8)) {
        int n = atoi(cmd + 8);
        if (n < 1 || n >= PB_N) { writes("\r\nERROR", 7); return; }
        unsigned char *e = img + PB_OFF + n * PB_LEN;
        memset(e, 0, PB_LEN);
        const char *p = strchr(cmd, ',');
        if (p) {
            p = quoted(p, (char *)e, 40);
            if (p && !strncmp(p, ",,", 2)) quoted(p, (char *)e + 40, 40);
        }
        save();
        reply("");
    }
    else if (!strncmp(cmd, "AT+CMGS=", 8)) {
        char numero[40], testo[200];
        int n = 0;
        unsigned char c;
        quoted(cmd, numero, sizeof numero - 1);
        writes("\r\n> ", 4);
        for (;;) { readn(&c, 1); if (c == 0x1A) break; if (n < (int)sizeof testo - 1) testo[n++] = c; }
        testo[n] = 0;
        memset(img + SMS_OFF, 0, 240);
        strcpy((char *)img + SMS_OFF, numero);
        strcpy((char *)img + SMS_OFF + 40, testo);
        save();
        writes("\r\n+CMGS: 1\r\n\r\nOK", 17);
    }
    else writes("\r\nERROR", 7);
}

/* Modem pass-through: until a lone 0x00. */
static void passthrough(void)
{
    char line[512];
    int n = 0;
    unsigned char c;
    for (;;) {
        readn(&c, 1);
        if (c == 0x00 && n == 0) return;
        if (c == '\r') { line[n] = 0; if (n) at(line); n = 0; }
        else if (c != '\n' && n < (int)sizeof line - 1) line[n++] = c;
    }
}

int main(int argc, char **argv)
{
    if (argc != 3) { fprintf(stderr, "usage: %s IMAGE LINK\n", argv[0]); return 2; }
    imgpath = argv[1];
    linkpath = argv[2];
    load();

    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) || unlockpt(master)) { perror("pty"); return 1; }
    const char *slave = ptsname(master);
    /* The stand-in keeps the slave open too, so that the master never reads EIO between the program's opens. */
    int keep = open(slave, O_RDWR | O_NOCTTY);
    struct termios t;
    tcgetattr(keep, &t);
    cfmakeraw(&t);
    tcsetattr(keep, TCSANOW, &t);
    unlink(linkpath);
    if (symlink(slave, linkpath)) { perror("symlink"); return 1; }
    signal(SIGTERM, cleanup);
    signal(SIGINT, cleanup);
    printf("%s -> %s\n", linkpath, slave);
    fflush(stdout);

    unsigned char h[8], data[256];
    for (;;) {
        readn(h, 1);
        if (h[0] > 1) continue;                 /* not a command: resynchronise */
        readn(h + 1, 7);
        unsigned char sum = 0;
        for (int i = 0; i < 7; i++) sum += h[i];
        if (sum != h[7]) continue;
        int addr = h[3] << 8 | h[4], len = h[6];
        if (h[0] == 0) {
            unsigned char out[257], s = 0;
            for (int i = 0; i < len; i++) { out[i] = img[(addr + i) & 0xFFFF]; s += out[i]; }
            out[len] = s;
            writes(out, len + 1);
        } else {
            unsigned char s = 0;
            readn(data, len);
            for (int i = 0; i < len; i++) s += data[i];
            if (addr < 0x4000 || addr > 0x4004)
                for (int i = 0; i < len; i++) img[(addr + i) & 0xFFFF] = data[i];
            save();
            writes(&s, 1);
            if (addr == ADDR_AT) passthrough();
        }
    }
}
