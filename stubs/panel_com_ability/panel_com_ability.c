/* Stand-in for the panel link library panel_com_ability.dll (read_d / write_d of Centrale2.Comm): the panel is
   a memory image keyed by route, device class, device number and address, kept in a file.
   Build: cc -shared -fPIC -o libpanel_com_ability.so panel_com_ability.c
   The file is $ABILITY_PANEL_IMAGE, else panel_ability.img next to the program's .exe (else in the current folder).
   A new image holds what a panel fresh from the factory answers to the program's checks: the revision string at
   0x4000 ("1.05 " + the model code of $ABILITY_PANEL_MODEL, default 0510B), the installer PIN 9999, the status
   byte in end-user mode, the label pointers and a terminal map with no terminal assigned; the local
   modem holds its revision.
   Route: modem flag 2 reaches the local modem's memory, flags 0 and 1 the panel (1 only while the modem's call is
   up). Codes: 0 OK, 1 error (byte count larger than the buffer), 2 timeout (no call up), 3 NACK (address out of
   the device's range). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define PAGE 256
enum { ROUTE_PANEL = 0, ROUTE_MODEM = 1, ROUTE_REG = 2 };

typedef struct { unsigned char route, dev, num, pad; unsigned int page; unsigned char data[PAGE]; } page_t;

static page_t *pages;
static int npages, cap;
static char loaded_path[4096];

/* modem registers (Map.cs) and the panel's disconnect flag */
#define MOD_DATO_A 2304
#define MOD_TEL_BUFFER 2568
#define MOD_STATUS_FRAME 2650
#define MOD_REVISION 65232
#define CENT_DISCONNECT 16388

static const char *image_path(void)
{
	static char path[4096];
	const char *env = getenv("ABILITY_PANEL_IMAGE");
	if (env && *env) return env;
	path[0] = 0;
	FILE *f = fopen("/proc/self/cmdline", "rb");
	if (f) {
		char buf[8192];
		size_t n = fread(buf, 1, sizeof buf - 1, f);
		fclose(f);
		buf[n] = 0;
		for (size_t i = 0; i < n; i += strlen(buf + i) + 1) {
			size_t l = strlen(buf + i);
			if (l > 4 && strcmp(buf + i + l - 4, ".exe") == 0 && l < sizeof path - 32) {
				strcpy(path, buf + i);
				char *slash = strrchr(path, '/');
				if (slash) slash[1] = 0; else path[0] = 0;
				break;
			}
		}
	}
	strcat(path, "panel_ability.img");
	return path;
}

static page_t *find_page(int route, int dev, int num, unsigned int pg, int create)
{
	for (int i = 0; i < npages; i++)
		if (pages[i].route == route && pages[i].dev == dev && pages[i].num == num && pages[i].page == pg)
			return &pages[i];
	if (!create) return NULL;
	if (npages == cap) {
		cap = cap ? cap * 2 : 64;
		pages = realloc(pages, cap * sizeof(page_t));
	}
	page_t *p = &pages[npages++];
	memset(p, 0, sizeof *p);
	p->route = route; p->dev = dev; p->num = num; p->page = pg;
	return p;
}

static void poke(int route, int dev, int num, unsigned int addr, const unsigned char *src, int n)
{
	for (int i = 0; i < n; i++, addr++)
		find_page(route, dev, num, addr / PAGE, 1)->data[addr % PAGE] = src[i];
}

static void peek(int route, int dev, int num, unsigned int addr, unsigned char *dst, int n)
{
	for (int i = 0; i < n; i++, addr++) {
		page_t *p = find_page(route, dev, num, addr / PAGE, 0);
		dst[i] = p ? p->data[addr % PAGE] : 0;
	}
}

static void save(void)
{
	FILE *f = fopen(loaded_path, "wb");
	if (!f) return;
	fwrite(pages, sizeof(page_t), npages, f);
	fclose(f);
}

static void seed(void)
{
	char rev[13];
	const char *model = getenv("ABILITY_PANEL_MODEL");
	if (!model || strlen(model) != 5) model = "0510B";
	snprintf(rev, sizeof rev, "1.05 %s  ", model);
	poke(ROUTE_PANEL, 0, 0, 0x4000, (const unsigned char *)rev, 12);
	/* stato_centrale: second byte, bit 3 = end-user mode, bit 6 (installer mode) clear */
	unsigned char stato[2] = { 0, 0x08 };
	poke(ROUTE_PANEL, 0, 0, 3346, stato, 2);
	/* installer PIN after the 10 user PINs of eep_pin_codici (3518, PRO layout 5556 for the 1030 models) */
	unsigned char pin[6] = { 9, 9, 9, 9, 0xFF, 0xFF };
	poke(ROUTE_PANEL, 0xFF, 0, (model[0] == '1' ? 5556 : 3518) + 6 * 10, pin, 6);
	/* eep_prg_term_cent: the 70 physical terminals with no logical terminal assigned (NO_FUNZION) */
	unsigned char term[70];
	memset(term, 0xFF, sizeof term);
	poke(ROUTE_PANEL, 0xFF, 0, model[0] == '1' ? 7710 : 4458, term, sizeof term);
	/* label pointers k_sw_str_aree .. k_sw_str_macro (16404 + 2i) into the free EEPROM from 25984 */
	static const int sizes[12] = { 160, 480, 320, 320, 320, 320, 800, 80, 240, 32, 768, 464 };
	unsigned int where = 25984;
	for (int i = 0; i < 12; i++) {
		unsigned char ptr[2] = { where & 0xFF, where >> 8 };
		poke(ROUTE_PANEL, 0, 0, 16404 + 2 * i, ptr, 2);
		where += sizes[i];
	}
	poke(ROUTE_MODEM, 0, 0, MOD_REVISION, (const unsigned char *)"1.00", 4);
}

static void load(void)
{
	const char *path = image_path();
	if (npages && strcmp(path, loaded_path) == 0) return;
	snprintf(loaded_path, sizeof loaded_path, "%s", path);
	npages = 0;
	FILE *f = fopen(loaded_path, "rb");
	if (f) {
		page_t p;
		while (fread(&p, sizeof p, 1, f) == 1)
			*find_page(p.route, p.dev, p.num, p.page, 1) = p;
		fclose(f);
	}
	if (npages == 0) {
		seed();
		save();
	}
}

static int connected(void)
{
	unsigned char st[4];
	peek(ROUTE_MODEM, 0, 0, MOD_STATUS_FRAME, st, 4);
	return (st[0] & 4) != 0;
}

/* checks the call's arguments; returns the code to give back, or -1 when the transfer may go on */
static int check(int len, int addr, int num, unsigned char device, unsigned char modem, int *route)
{
	load();
	*route = modem == 2 ? ROUTE_MODEM : ROUTE_PANEL;
	if (num < 0 || num > len) return 1;
	if (modem == 1 && !connected()) return 2;
	long limit = device == 0xFE ? 0x420000L : 0x10000L;
	if (addr < 0 || (long)addr + num > limit) return 3;
	/* installer code, disconnect and bus reset (0x4002..0x4005) are command registers inside the revision's
	   12 bytes: a transfer that starts past 0x4000 and within them keeps its own store, the revision stays */
	if (*route == ROUTE_PANEL && device == 0 && addr > 0x4000 && addr < 0x400C) *route = ROUTE_REG;
	return -1;
}

unsigned char read_d(unsigned char *buf, int len, int addr, int num, unsigned char device, unsigned char num_dev,
		unsigned char port, unsigned char modem, unsigned char packlen, unsigned char ntent, unsigned int limite)
{
	int route, r = check(len, addr, num, device, modem, &route);
	if (r >= 0) return r;
	peek(route, device, num_dev, addr, buf, num);
	return 0;
}

unsigned char write_d(unsigned char *buf, int len, int addr, int num, unsigned char device, unsigned char num_dev,
		unsigned char port, unsigned char modem, unsigned char packlen, unsigned char ntent, unsigned int limite)
{
	int route, r = check(len, addr, num, device, modem, &route);
	if (r >= 0) return r;
	poke(route, device, num_dev, addr, buf, num);
	if (route == ROUTE_MODEM && addr == MOD_DATO_A && num >= 5) {
		/* command byte 4: 1 dials the number in the modem's buffer, 2 hangs up */
		unsigned char st[4], tel[1];
		peek(ROUTE_MODEM, 0, 0, MOD_STATUS_FRAME, st, 4);
		peek(ROUTE_MODEM, 0, 0, MOD_TEL_BUFFER, tel, 1);
		if (buf[4] == 1 && tel[0] != 0xFF && tel[0] != 0) st[0] |= 4;
		if (buf[4] == 2) st[0] &= ~4;
		poke(ROUTE_MODEM, 0, 0, MOD_STATUS_FRAME, st, 4);
	}
	if (route == ROUTE_REG && modem == 1 && addr == CENT_DISCONNECT) {
		/* the panel ends the call */
		unsigned char st[4];
		peek(ROUTE_MODEM, 0, 0, MOD_STATUS_FRAME, st, 4);
		st[0] &= ~4;
		poke(ROUTE_MODEM, 0, 0, MOD_STATUS_FRAME, st, 4);
	}
	save();
	return 0;
}
