/*
 * Stand-in for the Pervasive/Btrieve engine: the BTRCALL entry point of w3btrv7.dll (044's Btrieve
 * class) and wbtrv32.dll (034 SelsaNia), built as libbtrieve.so and reached through a Mono <dllmap>.
 *
 * Each Btrieve file is one file in this stand-in's own format: a 16-byte header ("BTRSTUB1", a
 * generation word) and a log of entries {type, id, length, data}: 'S' file and key specifications
 * (the Stat layout), 'O' owner, 'P' record (put), 'D' record deleted. A file is replayed into memory
 * on open, shared by the handles of the process, caught up when another process appends, and
 * rewritten (generation + 1) on a first open when most of the log is dead. A record's position is its
 * id. Record and file locks hold between the handles of one process.
 */
#include <ctype.h>
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define MAXSEG 119
#define NOID 0xFFFFFFFFu
#define MAGIC "BTRSTUB1"
#define PBMAGIC "BTRSTUB:"
typedef unsigned char u8;

enum { OK = 0, ST_OP = 1, ST_IO = 2, ST_NOTOPEN = 3, ST_NOKEY = 4, ST_DUP = 5, ST_KEYNUM = 6, ST_KEYCHG = 7,
       ST_POS = 8, ST_EOF = 9, ST_NOTMOD = 10, ST_NAME = 11, ST_NOFILE = 12, ST_DISK = 18, ST_KEYBUF = 21,
       ST_DATABUF = 22, ST_PAGE = 24, ST_CREATE = 25, ST_NKEYS = 26, ST_KEYPOS = 27, ST_RECLEN = 28,
       ST_KEYLEN = 29, ST_NOTBTR = 30, ST_ADDR = 43, ST_DENIED = 46, ST_OWNSET = 50, ST_OWNER = 51,
       ST_EXISTS = 59, ST_CONFLICT = 80, ST_LOCKERR = 81, ST_LOCKED = 84, ST_FLOCKED = 85, ST_MODE = 88,
       ST_LOCKTYPE = 93 };

typedef struct { uint32_t len, ver; u8 *data; } rec_t;
typedef struct { int num, first, nseg, klen; uint32_t *ids, n, cap; } idx_t;

typedef struct bfile {
    char path[PATH_MAX];
    int fd, refs, rdonly, loading;
    uint32_t gen;
    off_t end;
    unsigned reclen, pagesize, flags, version;
    int nseg, nkeys;
    u8 seg[MAXSEG][16];
    idx_t key[MAXSEG];
    char owner[32];
    int ownmode;
    rec_t *recs;
    uint32_t nrecs, cap, live, vers;
    struct bfile *next;
} bfile_t;

typedef struct {
    bfile_t *f;
    uint32_t serial;
    int mode, ro;
    int keynum, kvalid;          /* logical currency: key, key value, record id */
    uint32_t kid;
    u8 kval[256];
    uint32_t cur, curver;        /* physical currency: record id and the version read */
    uint32_t slock, *mlock;
    int nm, cm;
} handle_t;

static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static bfile_t *files;
static handle_t **H;
static int nh;
static uint32_t serials;

static unsigned W(const u8 *p) { return p[0] | (unsigned)p[1] << 8; }
static uint32_t R32(const u8 *p) { return p[0] | (uint32_t)p[1] << 8 | (uint32_t)p[2] << 16 | (uint32_t)p[3] << 24; }
static void PW(u8 *p, unsigned v) { p[0] = v; p[1] = v >> 8; }
static void P32(u8 *p, uint32_t v) { PW(p, v & 0xFFFF); PW(p + 2, v >> 16); }

/* ---- keys: extraction, comparison by type, null values ---- */

static void extract(bfile_t *f, idx_t *k, const u8 *rec, u8 *out)
{
    for (int i = 0; i < k->nseg; i++) {
        const u8 *s = f->seg[k->first + i];
        memcpy(out, rec + W(s) - 1, W(s + 2));
        out += W(s + 2);
    }
}

static int bytecmp(const u8 *a, const u8 *b, unsigned n, int nocase)
{
    for (unsigned i = 0; i < n; i++) {
        int x = nocase ? toupper(a[i]) : a[i], y = nocase ? toupper(b[i]) : b[i];
        if (x != y) return x < y ? -1 : 1;
    }
    return 0;
}

static int cmpint(const u8 *a, const u8 *b, unsigned len, int sign)
{
    for (unsigned i = len; i-- > 0;) {
        int x = a[i], y = b[i];
        if (sign && i == len - 1) { x = (signed char)a[i]; y = (signed char)b[i]; }
        if (x != y) return x < y ? -1 : 1;
    }
    return 0;
}

static int cmpseg(const u8 *s, const u8 *a, const u8 *b)
{
    unsigned len = W(s + 2), fl = W(s + 4), la, lb;
    int type = (fl & 0x100) ? s[10] : (fl & 4) ? 14 : 0, c, nocase = (fl & 0x400) != 0;
    switch (type) {
    case 1: case 15:                  /* integer, autoincrement: little-endian signed */
        c = cmpint(a, b, len, 1); break;
    case 3: case 4: case 7: case 14:  /* date (dd mm yyyy), time (hh ss mm HH), logical, unsigned binary */
        c = cmpint(a, b, len, 0); break;
    case 2:                           /* float */
        if (len == 4) { float x, y; memcpy(&x, a, 4); memcpy(&y, b, 4); c = (x > y) - (x < y); }
        else { double x, y; memcpy(&x, a, 8); memcpy(&y, b, 8); c = (x > y) - (x < y); }
        break;
    case 10:                          /* lstring: length byte, then the text */
        la = a[0] < len ? a[0] : len - 1; lb = b[0] < len ? b[0] : len - 1;
        c = bytecmp(a + 1, b + 1, la < lb ? la : lb, nocase);
        if (!c) c = (la > lb) - (la < lb);
        break;
    case 11:                          /* zstring: text up to the zero */
        la = strnlen((const char *)a, len); lb = strnlen((const char *)b, len);
        c = bytecmp(a, b, la < lb ? la : lb, nocase);
        if (!c) c = (la > lb) - (la < lb);
        break;
    default:                          /* string */
        c = bytecmp(a, b, len, nocase);
    }
    return (fl & 0x40) ? -c : c;
}

static int cmpkey(bfile_t *f, idx_t *k, const u8 *a, const u8 *b)
{
    for (int i = 0, off = 0, c; i < k->nseg; i++) {
        const u8 *s = f->seg[k->first + i];
        if ((c = cmpseg(s, a + off, b + off))) return c;
        off += W(s + 2);
    }
    return 0;
}

static int isnull(bfile_t *f, idx_t *k, const u8 *rec)
{
    unsigned fl = W(f->seg[k->first] + 4);
    int any = 0, all = 1;
    if (!(fl & 0x208)) return 0;
    for (int i = 0; i < k->nseg; i++) {
        const u8 *s = f->seg[k->first + i];
        int nul = 1;
        for (unsigned j = 0; j < W(s + 2); j++) nul &= rec[W(s) - 1 + j] == s[11];
        any |= nul; all &= nul;
    }
    return (fl & 0x200) ? any : all;
}

static idx_t *keyof(bfile_t *f, int num)
{
    for (int i = 0; i < f->nkeys; i++)
        if (f->key[i].num == num) return &f->key[i];
    return NULL;
}

/* ---- indexes: ids sorted by (key value, id) ---- */

static int cmpent(bfile_t *f, idx_t *k, uint32_t id, const u8 *kv, uint32_t kid)
{
    u8 buf[256];
    extract(f, k, f->recs[id - 1].data, buf);
    int c = cmpkey(f, k, buf, kv);
    return c ? c : (id > kid) - (id < kid);
}

/* Whether record id's key equals key value kv. */
static int keyeq(bfile_t *f, idx_t *k, uint32_t id, const u8 *kv)
{
    u8 buf[256];
    extract(f, k, f->recs[id - 1].data, buf);
    return !cmpkey(f, k, buf, kv);
}

/* Number of entries ordered before (kv, kid). */
static uint32_t bound(bfile_t *f, idx_t *k, const u8 *kv, uint32_t kid)
{
    uint32_t lo = 0, hi = k->n;
    while (lo < hi) {
        uint32_t mid = (lo + hi) / 2;
        if (cmpent(f, k, k->ids[mid], kv, kid) < 0) lo = mid + 1; else hi = mid;
    }
    return lo;
}

static void idx_add(bfile_t *f, idx_t *k, uint32_t id)
{
    u8 kv[256];
    if (isnull(f, k, f->recs[id - 1].data)) return;
    if (k->n == k->cap) { k->cap = k->cap ? k->cap * 2 : 64; k->ids = realloc(k->ids, k->cap * 4); }
    extract(f, k, f->recs[id - 1].data, kv);
    uint32_t pos = bound(f, k, kv, id);
    memmove(k->ids + pos + 1, k->ids + pos, (k->n - pos) * 4);
    k->ids[pos] = id;
    k->n++;
}

static void idx_del(bfile_t *f, idx_t *k, uint32_t id)
{
    u8 kv[256];
    if (isnull(f, k, f->recs[id - 1].data)) return;
    extract(f, k, f->recs[id - 1].data, kv);
    uint32_t pos = bound(f, k, kv, id);
    if (pos < k->n && k->ids[pos] == id) memmove(k->ids + pos, k->ids + pos + 1, (--k->n - pos) * 4);
}

static bfile_t *qf;
static idx_t *qk;
static int qcmp(const void *a, const void *b)
{
    uint32_t x = *(const uint32_t *)a, y = *(const uint32_t *)b;
    u8 kv[256];
    extract(qf, qk, qf->recs[y - 1].data, kv);
    return cmpent(qf, qk, x, kv, y);
}

/* Index every live record again (after a load or a change of the key specifications). */
static void rebuild(bfile_t *f)
{
    for (int i = 0; i < f->nkeys; i++) {
        idx_t *k = &f->key[i];
        k->n = 0;
        for (uint32_t id = 1; id <= f->nrecs; id++) {
            if (!f->recs[id - 1].data || isnull(f, k, f->recs[id - 1].data)) continue;
            if (k->n == k->cap) { k->cap = k->cap ? k->cap * 2 : 64; k->ids = realloc(k->ids, k->cap * 4); }
            k->ids[k->n++] = id;
        }
        qf = f; qk = k;
        if (k->n) qsort(k->ids, k->n, 4, qcmp);
    }
}

/* ---- applying entries to the in-memory file ---- */

static void clear_keys(bfile_t *f)
{
    for (int i = 0; i < f->nkeys; i++) free(f->key[i].ids);
    memset(f->key, 0, sizeof f->key);
    f->nkeys = 0;
}

static void apply_spec(bfile_t *f, const u8 *d, uint32_t len)
{
    clear_keys(f);
    f->reclen = W(d); f->pagesize = W(d + 2); f->version = d[5]; f->flags = W(d + 10);
    f->nseg = (len - 16) / 16;
    memcpy(f->seg, d + 16, f->nseg * 16);
    for (int i = 0; i < f->nseg; f->nkeys++) {
        idx_t *k = &f->key[f->nkeys];
        k->first = i; k->num = f->seg[i][14];
        do { k->klen += W(f->seg[i] + 2); k->nseg++; } while (W(f->seg[i++] + 4) & 0x10 && i < f->nseg);
    }
    if (!f->loading) rebuild(f);
}

static void apply_put(bfile_t *f, uint32_t id, const u8 *d, uint32_t len)
{
    if (id > f->cap) {
        uint32_t cap = f->cap ? f->cap : 256;
        while (cap < id) cap *= 2;
        f->recs = realloc(f->recs, cap * sizeof(rec_t));
        memset(f->recs + f->cap, 0, (cap - f->cap) * sizeof(rec_t));
        f->cap = cap;
    }
    if (id > f->nrecs) f->nrecs = id;
    rec_t *r = &f->recs[id - 1];
    if (r->data) {
        for (int i = 0; i < f->nkeys && !f->loading; i++) idx_del(f, &f->key[i], id);
        free(r->data);
    } else f->live++;
    r->data = malloc(len > f->reclen ? len : f->reclen);
    memset(r->data, 0, f->reclen);
    memcpy(r->data, d, len);
    r->len = len;
    r->ver = ++f->vers;
    for (int i = 0; i < f->nkeys && !f->loading; i++) idx_add(f, &f->key[i], id);
}

static void apply_del(bfile_t *f, uint32_t id)
{
    if (id > f->nrecs || !f->recs[id - 1].data) return;
    for (int i = 0; i < f->nkeys && !f->loading; i++) idx_del(f, &f->key[i], id);
    free(f->recs[id - 1].data);
    f->recs[id - 1].data = NULL;
    f->live--;
}

static void apply_owner(bfile_t *f, const u8 *d, uint32_t len)
{
    memset(f->owner, 0, sizeof f->owner);
    f->ownmode = len ? d[0] : 0;
    if (len > 1) memcpy(f->owner, d + 1, len - 1 < 31 ? len - 1 : 31);
}

static int replay(bfile_t *f, off_t from, off_t to)
{
    size_t n = to - from, p = 0;
    u8 *b = malloc(n ? n : 1);
    if (pread(f->fd, b, n, from) != (ssize_t)n) { free(b); return ST_IO; }
    while (p + 9 <= n) {
        uint32_t id = R32(b + p + 1), len = R32(b + p + 5);
        if (p + 9 + len > n) break;
        switch (b[p]) {
        case 'S': apply_spec(f, b + p + 9, len); break;
        case 'O': apply_owner(f, b + p + 9, len); break;
        case 'P': apply_put(f, id, b + p + 9, len); break;
        case 'D': apply_del(f, id); break;
        }
        p += 9 + len;
    }
    free(b);
    f->end = from + p;
    return OK;
}

static void clear_file(bfile_t *f)
{
    clear_keys(f);
    for (uint32_t i = 0; i < f->nrecs; i++) free(f->recs[i].data);
    free(f->recs);
    f->recs = NULL; f->nrecs = f->cap = f->live = 0; f->nseg = 0;
    memset(f->owner, 0, sizeof f->owner);
}

/* Catch up with the file: reload it when its generation changed, replay what was appended. */
static int catch_up(bfile_t *f)
{
    u8 h[16];
    struct stat st;
    if (pread(f->fd, h, 16, 0) != 16 || memcmp(h, MAGIC, 8) || fstat(f->fd, &st)) return ST_NOTBTR;
    if (R32(h + 8) != f->gen || !f->end) {
        clear_file(f);
        f->gen = R32(h + 8); f->end = 16; f->loading = 1;
        int st2 = replay(f, 16, st.st_size);
        f->loading = 0;
        rebuild(f);
        return st2;
    }
    return st.st_size > f->end ? replay(f, f->end, st.st_size) : OK;
}

static int entry(u8 *b, int type, uint32_t id, const u8 *d, uint32_t len)
{
    b[0] = type; P32(b + 1, id); P32(b + 5, len);
    if (len) memcpy(b + 9, d, len);
    return 9 + len;
}

static int append(bfile_t *f, int type, uint32_t id, const u8 *d, uint32_t len)
{
    u8 *b = malloc(9 + len);
    int n = entry(b, type, id, d, len);
    ssize_t w = pwrite(f->fd, b, n, f->end);
    free(b);
    if (w != n) return ST_DISK;
    f->end += n;
    return OK;
}

static uint32_t spec_bytes(bfile_t *f, u8 *d)
{
    memset(d, 0, 16);
    PW(d, f->reclen); PW(d + 2, f->pagesize); d[4] = f->nkeys; d[5] = f->version;
    P32(d + 6, f->live); PW(d + 10, f->flags);
    memcpy(d + 16, f->seg, f->nseg * 16);
    return 16 + f->nseg * 16;
}

/* Rewrite the log with only what is alive, when most of it is dead. */
static void compact(bfile_t *f)
{
    size_t live = 16 + 9 + 16 + f->nseg * 16 + 9 + 32, n = 0;
    for (uint32_t i = 0; i < f->nrecs; i++) if (f->recs[i].data) live += 9 + f->recs[i].len;
    if (f->rdonly || f->end < 65536 || (size_t)f->end < 2 * live) return;
    u8 *b = malloc(live), sp[16 + MAXSEG * 16], ow[33];
    memcpy(b, MAGIC, 8); P32(b + 8, f->gen + 1); P32(b + 12, 0); n = 16;
    n += entry(b + n, 'S', 0, sp, spec_bytes(f, sp));
    if (f->owner[0]) { ow[0] = f->ownmode; memcpy(ow + 1, f->owner, strlen(f->owner)); n += entry(b + n, 'O', 0, ow, 1 + strlen(f->owner)); }
    for (uint32_t i = 0; i < f->nrecs; i++)
        if (f->recs[i].data) n += entry(b + n, 'P', i + 1, f->recs[i].data, f->recs[i].len);
    if (pwrite(f->fd, b, n, 0) == (ssize_t)n && !ftruncate(f->fd, n)) { f->gen++; f->end = n; }
    free(b);
}

/* ---- file names, handles, position blocks ---- */

/* The key buffer's file name as a path here: backslashes become slashes, a drive letter is dropped
   and each part is matched without regard to case, as Windows names are. */
static int getpath(const u8 *kb, int kl, char *out)
{
    char in[PATH_MAX], *p, *part, *save;
    int n = 0;
    if (!kb) return 0;
    while (n < kl && n < PATH_MAX - 1 && kb[n]) { in[n] = kb[n] == '\\' ? '/' : kb[n]; n++; }
    while (n && in[n - 1] == ' ') n--;
    in[n] = 0;
    p = (isalpha((u8)in[0]) && in[1] == ':') ? in + 2 : in;
    if (!*p) return 0;
    strcpy(out, *p == '/' ? "/" : "");
    for (part = strtok_r(p, "/", &save); part; part = strtok_r(NULL, "/", &save)) {
        char name[NAME_MAX + 1], tryp[PATH_MAX];
        struct dirent *e;
        snprintf(name, sizeof name, "%s", part);
        snprintf(tryp, sizeof tryp, "%s%s", out, part);
        if (access(tryp, F_OK) && strcmp(part, "..")) {
            DIR *d = opendir(*out ? out : ".");
            while (d && (e = readdir(d)))
                if (!strcasecmp(e->d_name, part)) { snprintf(name, sizeof name, "%s", e->d_name); break; }
            if (d) closedir(d);
        }
        if (strlen(out) + strlen(name) + 2 >= PATH_MAX) return 0;
        strcat(out, name);
        strcat(out, "/");
    }
    out[strlen(out) - 1] = 0;
    return 1;
}

static handle_t *handle_of(const u8 *pb)
{
    char hex[17];
    unsigned idx, serial;
    if (!pb || memcmp(pb, PBMAGIC, 8)) return NULL;
    memcpy(hex, pb + 8, 16); hex[16] = 0;
    if (sscanf(hex, "%8x%8x", &idx, &serial) != 2 || idx >= (unsigned)nh || !H[idx] || H[idx]->serial != serial)
        return NULL;
    return H[idx];
}

static int locked_by_other(handle_t *h, uint32_t id)
{
    for (int i = 0; i < nh; i++) {
        handle_t *o = H[i];
        if (!o || o == h || o->f != h->f) continue;
        if (o->slock == id) return 1;
        for (int j = 0; j < o->nm; j++) if (o->mlock[j] == id) return 1;
    }
    return 0;
}

static void unlock_multi(handle_t *h, uint32_t id)
{
    for (int j = 0; j < h->nm; j++)
        if (h->mlock[j] == id) { h->mlock[j] = h->mlock[--h->nm]; return; }
}

static void release_file(bfile_t *f)
{
    bfile_t **pp;
    for (pp = &files; *pp != f; pp = &(*pp)->next) ;
    *pp = f->next;
    clear_file(f);
    close(f->fd);
    free(f);
}

static void close_handle(handle_t *h, u8 *pb)
{
    bfile_t *f = h->f;
    for (int i = 0; i < nh; i++) if (H[i] == h) H[i] = NULL;
    if (pb) memset(pb, 0, 8);
    free(h->mlock);
    free(h);
    if (!--f->refs) release_file(f);
}

/* ---- operations ---- */

static int op_open(u8 *pb, u8 *db, int16_t *dl, u8 *kb, int kl, int mode)
{
    char path[PATH_MAX], rp[PATH_MAX], owner[32] = "";
    bfile_t *f;
    int ro = 0, st;
    if (!pb || !getpath(kb, kl, path)) return ST_NAME;
    int fd = open(path, O_RDWR);
    if (fd < 0 && (errno == EACCES || errno == EROFS)) { fd = open(path, O_RDONLY); ro = 1; }
    if (fd < 0) return errno == ENOENT || errno == ENOTDIR ? ST_NOFILE : errno == EISDIR ? ST_NAME : ST_IO;
    if (!realpath(path, rp)) snprintf(rp, sizeof rp, "%s", path);
    for (f = files; f && strcmp(f->path, rp); f = f->next) ;
    if (f) close(fd);
    else {
        f = calloc(1, sizeof *f);
        snprintf(f->path, sizeof f->path, "%s", rp);
        f->fd = fd; f->rdonly = ro;
        flock(fd, LOCK_EX);
        if (!(st = catch_up(f))) compact(f);
        flock(fd, LOCK_UN);
        if (st) { clear_file(f); close(fd); free(f); return st; }
        f->next = files; files = f;
    }
    for (int i = 0; i < nh; i++)
        if (H[i] && H[i]->f == f && H[i]->mode == -4) { st = ST_FLOCKED; goto refuse; }
    if (mode == -4 && f->refs) { st = ST_MODE; goto refuse; }
    if (db && *dl > 0) snprintf(owner, sizeof owner, "%.*s", *dl, (char *)db);
    if (f->owner[0] && strcmp(owner, f->owner)) {
        if (owner[0] || !(f->ownmode & 1)) { st = ST_OWNER; goto refuse; }
        ro = 1;
    }
    handle_t *h = calloc(1, sizeof *h);
    h->f = f; h->mode = mode; h->ro = ro || f->rdonly || mode == -2; h->serial = ++serials; h->keynum = -1;
    int idx = 0;
    while (idx < nh && H[idx]) idx++;
    if (idx == nh) { H = realloc(H, (nh + 16) * sizeof *H); memset(H + nh, 0, 16 * sizeof *H); nh += 16; }
    H[idx] = h;
    f->refs++;
    char tag[25];
    snprintf(tag, sizeof tag, PBMAGIC "%08x%08x", idx, h->serial);
    memcpy(pb, tag, 24);
    return OK;
refuse:
    if (!f->refs) release_file(f);
    return st;
}

static int op_create(u8 *db, int16_t *dl, u8 *kb, int kl, int mode)
{
    char path[PATH_MAX];
    u8 d[16 + MAXSEG * 16], b[64 + MAXSEG * 16], nums[MAXSEG] = { 0 };
    int len = db && dl ? *dl : 0, nseg = 0, distinct = 1;
    if (!getpath(kb, kl, path)) return ST_NAME;
    if (mode == -1 && !access(path, F_OK)) return ST_EXISTS;
    if (len < 16) return ST_DATABUF;
    memcpy(d, db, 16);
    unsigned reclen = W(d), page = W(d + 2), nkeys = d[4];
    if (!reclen) return ST_RECLEN;
    if (!page || page % 512 || page > 16384) return ST_PAGE;
    if (nkeys > MAXSEG) return ST_NKEYS;
    for (unsigned k = 0; k < nkeys; k++) {
        int first = nseg, klen = 0;
        do {
            if (nseg >= MAXSEG || 16 + (nseg + 1) * 16 > len) return ST_NKEYS;
            u8 *s = d + 16 + nseg * 16;
            memcpy(s, db + 16 + nseg * 16, 16);
            if (!W(s) || W(s) + W(s + 2) - 1 > reclen) return ST_KEYPOS;
            if (!W(s + 2) || (klen += W(s + 2)) > 255) return ST_KEYLEN;
        } while (W(d + 16 + nseg++ * 16 + 4) & 0x10);
        u8 num = d[16 + first * 16 + 14];
        for (unsigned j = 0; j < k; j++) distinct &= nums[j] != num;
        nums[k] = num;
    }
    /* Key numbers are taken from the specifications when they differ, else counted from 0. */
    for (int i = 0, k = -1; i < nseg; i++) {
        if (i == 0 || !(W(d + 16 + (i - 1) * 16 + 4) & 0x10)) k++;
        d[16 + i * 16 + 14] = distinct ? nums[k] : k;
    }
    memset(d + 6, 0, 4);
    int fd = open(path, O_WRONLY | O_CREAT | O_TRUNC, 0666);
    if (fd < 0) return errno == ENOENT || errno == ENOTDIR ? ST_NOFILE : ST_CREATE;
    memcpy(b, MAGIC, 8); P32(b + 8, (uint32_t)time(NULL) ^ ((uint32_t)getpid() << 12) ^ ++serials); P32(b + 12, 0);
    int n = 16 + entry(b + 16, 'S', 0, d, 16 + nseg * 16);
    int w = write(fd, b, n);
    close(fd);
    return w == n ? OK : ST_DISK;
}

static int lock_record(handle_t *h, uint32_t id, int bias)
{
    int multi = bias >= 3;
    if (multi ? h->slock != 0 : h->nm != 0) return ST_LOCKTYPE;
    if (locked_by_other(h, id)) return ST_LOCKED;
    if (!multi) { h->slock = id; return OK; }
    for (int j = 0; j < h->nm; j++) if (h->mlock[j] == id) return OK;
    if (h->nm == h->cm) h->mlock = realloc(h->mlock, (h->cm += 16) * 4);
    h->mlock[h->nm++] = id;
    return OK;
}

/* Return record id: lock it, copy it to the data buffer, the key value to the key buffer, and make
   it the current record (and, with a key, the logical position on that key). */
static int deliver(handle_t *h, uint32_t id, int bias, int keyonly, u8 *db, int16_t *dl, u8 *kb, idx_t *k)
{
    bfile_t *f = h->f;
    rec_t *r = &f->recs[id - 1];
    int st = OK;
    if (bias && (st = lock_record(h, id, bias))) return st;
    if (!keyonly) {
        unsigned n = (uint16_t)*dl < r->len ? (uint16_t)*dl : r->len;
        if (n && db) memcpy(db, r->data, n);
        *dl = n;
        if (n < r->len) st = ST_DATABUF;
    }
    h->kvalid = 0;
    if (k && !isnull(f, k, r->data)) {
        extract(f, k, r->data, h->kval);
        memcpy(kb, h->kval, k->klen);
        h->keynum = k->num; h->kid = id; h->kvalid = 1;
    }
    h->cur = id; h->curver = r->ver;
    return st;
}

static int op_get(handle_t *h, int base, int bias, int keyonly, u8 *db, int16_t *dl, u8 *kb, int kl, int kn)
{
    bfile_t *f = h->f;
    idx_t *k = keyof(f, kn);
    uint32_t i = 0, n;
    int found;
    if (!k) return ST_KEYNUM;
    if (!kb || kl < k->klen) return ST_KEYBUF;
    n = k->n;
    switch (base) {
    case 5: i = bound(f, k, kb, 0); found = 1;
        if (i == n || !keyeq(f, k, k->ids[i], kb)) return ST_NOKEY;
        break;
    case 6: case 7:
        if (!h->kvalid) return ST_POS;
        if (h->keynum != kn) return ST_KEYCHG;
        i = bound(f, k, h->kval, base == 6 ? h->kid + 1 : h->kid);
        found = base == 6 ? i < n : i-- > 0;
        break;
    case 8: case 9: i = bound(f, k, kb, base == 8 ? NOID : 0); found = i < n; break;
    case 10: case 11: i = bound(f, k, kb, base == 10 ? 0 : NOID); found = i-- > 0; break;
    case 12: found = n > 0; break;
    default: i = n - 1; found = n > 0; break;
    }
    if (!found) return ST_EOF;
    return deliver(h, k->ids[i], bias, keyonly, db, dl, kb, k);
}

static int op_step(handle_t *h, int base, int bias, u8 *db, int16_t *dl)
{
    bfile_t *f = h->f;
    uint32_t id;
    if ((base == 24 || base == 35) && !h->cur) return ST_POS;
    if (base == 33 || base == 24) {
        for (id = base == 33 ? 1 : h->cur + 1; id <= f->nrecs && !f->recs[id - 1].data; id++) ;
        if (id > f->nrecs) return ST_EOF;
    } else {
        for (id = base == 34 ? f->nrecs : h->cur - 1; id > 0 && (id > f->nrecs || !f->recs[id - 1].data); id--) ;
        if (!id) return ST_EOF;
    }
    return deliver(h, id, bias, 0, db, dl, NULL, NULL);
}

/* Checks and autoincrement values for a record about to be stored as id (NOID for an insert). */
static int check_record(handle_t *h, uint32_t id, u8 *data)
{
    bfile_t *f = h->f;
    u8 kv[256], old[256];
    for (int i = 0; i < f->nkeys; i++) {
        idx_t *k = &f->key[i];
        const u8 *s = f->seg[k->first];
        if (id == NOID && (W(s + 4) & 0x100) && s[10] == 15 && k->nseg == 1) {
            unsigned len = W(s + 2), zero = 1;
            for (unsigned j = 0; j < len; j++) zero &= data[W(s) - 1 + j] == 0;
            if (zero && k->n) {
                int64_t v = 0;
                extract(f, k, f->recs[k->ids[k->n - 1] - 1].data, old);
                for (unsigned j = len; j-- > 0;) v = v * 256 + old[j];
                v++;
                for (unsigned j = 0; j < len; j++, v >>= 8) data[W(s) - 1 + j] = v;
            } else if (zero) data[W(s) - 1] = 1;
        }
        if (isnull(f, k, data)) continue;
        extract(f, k, data, kv);
        if (id != NOID && !(W(s + 4) & 2)) {
            if (isnull(f, k, f->recs[id - 1].data)) return ST_NOTMOD;
            extract(f, k, f->recs[id - 1].data, old);
            if (cmpkey(f, k, kv, old)) return ST_NOTMOD;
        }
        if (W(s + 4) & 1) continue;
        uint32_t pos = bound(f, k, kv, 0);
        for (; pos < k->n && keyeq(f, k, k->ids[pos], kv); pos++)
            if (k->ids[pos] != id) return ST_DUP;
    }
    return OK;
}

static int op_write(handle_t *h, int base, u8 *db, int16_t *dl, u8 *kb, int kl, int kn)
{
    bfile_t *f = h->f;
    idx_t *k = kn >= 0 ? keyof(f, kn) : NULL;
    uint32_t id = base == 2 ? f->nrecs + 1 : h->cur, len = (uint16_t)*dl;
    int st;
    if (h->ro) return ST_DENIED;
    if (kn >= 0 && base != 4 && !k) return ST_KEYNUM;
    if (k && (!kb || kl < k->klen)) return ST_KEYBUF;
    if (base != 2) {
        if (!id || id > f->nrecs || !f->recs[id - 1].data) return ST_POS;
        if (locked_by_other(h, id)) return ST_LOCKED;
        if (f->recs[id - 1].ver != h->curver) return ST_CONFLICT;
    }
    if (base == 4) {
        if ((st = append(f, 'D', id, NULL, 0))) return st;
        apply_del(f, id);
        if (h->slock == id) h->slock = 0;
        unlock_multi(h, id);
        return OK;
    }
    if (!db || len < f->reclen) return ST_DATABUF;
    if (!(f->flags & 1)) len = f->reclen;
    if ((st = check_record(h, base == 2 ? NOID : id, db))) return st;
    if ((st = append(f, 'P', id, db, len))) return st;
    apply_put(f, id, db, len);
    if (base == 3 && h->slock == id) h->slock = 0;
    if (k) return deliver(h, id, 0, 1, db, dl, kb, k);
    if (base == 3) {
        /* No key number: the position stays, on the record's new key value. */
        if (h->kvalid && (k = keyof(f, h->keynum)) && !isnull(f, k, db)) extract(f, k, db, h->kval);
        else h->kvalid = 0;
        h->curver = f->recs[id - 1].ver;
    }
    return OK;
}

static int op_stat(handle_t *h, u8 *db, int16_t *dl, u8 *kb, int kl)
{
    bfile_t *f = h->f;
    u8 d[16 + MAXSEG * 16];
    uint32_t n = spec_bytes(f, d);
    if (!db || (uint16_t)*dl < n) return ST_DATABUF;
    for (int i = 0; i < f->nkeys; i++) {
        idx_t *k = &f->key[i];
        uint32_t uniq = 0;
        u8 a[256], b[256];
        for (uint32_t j = 0; j < k->n; j++) {
            extract(f, k, f->recs[k->ids[j] - 1].data, b);
            if (!j || cmpkey(f, k, a, b)) uniq++;
            memcpy(a, b, k->klen);
        }
        for (int s = 0; s < k->nseg; s++) P32(d + 16 + (k->first + s) * 16 + 6, uniq);
    }
    memcpy(db, d, n);
    *dl = n;
    if (kb && kl > 0) kb[0] = 0;
    return OK;
}

static int op_owner(handle_t *h, int base, u8 *db, int16_t *dl, u8 *kb, int kl, int kn)
{
    bfile_t *f = h->f;
    u8 d[32];
    char a[32] = "", b[32] = "";
    if (base == 30) {
        int st = append(f, 'O', 0, NULL, 0);
        if (!st) apply_owner(f, NULL, 0);
        return st;
    }
    if (f->owner[0]) return ST_OWNSET;
    if (db && *dl > 0) snprintf(a, sizeof a, "%.*s", *dl, (char *)db);
    if (kb && kl > 0) snprintf(b, sizeof b, "%.*s", kl, (char *)kb);
    if (!a[0] || strcmp(a, b) || kn < 0 || kn > 3) return ST_OWNER;
    d[0] = kn;
    memcpy(d + 1, a, strlen(a));
    int st = append(f, 'O', 0, d, 1 + strlen(a));
    if (!st) apply_owner(f, d, 1 + strlen(a));
    return st;
}

static int op_index(handle_t *h, int base, u8 *db, int16_t *dl, int kn)
{
    bfile_t *f = h->f;
    u8 d[16 + MAXSEG * 16], old[16 + MAXSEG * 16];
    uint32_t n = spec_bytes(f, d), oldn = spec_bytes(f, old);
    int num = kn & 0x7F, nseg = base == 31 && db ? (uint16_t)*dl / 16 : 0;
    if (base == 31) {
        if (kn < 0x80) for (num = 0; keyof(f, num); num++) ;
        if (keyof(f, num)) return ST_KEYNUM;
        if (!nseg || f->nseg + nseg > MAXSEG) return ST_NKEYS;
        for (int i = 0, klen = 0; i < nseg; i++) {
            u8 *s = d + n + i * 16;
            memcpy(s, db + i * 16, 16);
            s[14] = num;
            PW(s + 4, (W(s + 4) & ~0x10) | (i < nseg - 1 ? 0x10 : 0));
            if (!W(s) || W(s) + W(s + 2) - 1 > f->reclen) return ST_KEYPOS;
            if (!W(s + 2) || (klen += W(s + 2)) > 255) return ST_KEYLEN;
        }
        d[4]++;
        n += nseg * 16;
    } else {
        idx_t *k = keyof(f, num);
        if (!k) return ST_KEYNUM;
        memmove(d + 16 + k->first * 16, d + 16 + (k->first + k->nseg) * 16, n - 16 - (k->first + k->nseg) * 16);
        n -= k->nseg * 16;
        d[4]--;
        for (uint32_t i = 16; i < n; i += 16) if (!(kn & 0x80) && d[i + 14] > num) d[i + 14]--;
    }
    apply_spec(f, d, n);
    idx_t *k = keyof(f, num);
    if (base == 31 && !(W(f->seg[k->first] + 4) & 1))
        for (uint32_t i = 1; i < k->n; i++) {
            u8 b[256];
            extract(f, k, f->recs[k->ids[i] - 1].data, b);
            if (keyeq(f, k, k->ids[i - 1], b)) { apply_spec(f, old, oldn); return ST_DUP; }
        }
    int st = append(f, 'S', 0, d, n);
    if (st) { apply_spec(f, old, oldn); return st; }
    for (int i = 0; i < nh; i++) if (H[i] && H[i]->f == f) H[i]->kvalid = 0;
    return OK;
}

static int op_version(u8 *db, int16_t *dl)
{
    /* Three 5-byte entries (version word, revision word, platform): requester, local engine, remote. */
    static const u8 v[15] = { 9, 0, 50, 0, 'W', 9, 0, 50, 0, 'W', 0, 0, 0, 0, 0 };
    unsigned n = (uint16_t)*dl < 15 ? (uint16_t)*dl / 5 * 5 : 15;
    if (!db || !n) return ST_DATABUF;
    memcpy(db, v, n);
    *dl = n;
    return OK;
}

static int dispatch(int op, u8 *pb, u8 *db, int16_t *dl, u8 *kb, int kl, int kn)
{
    int bias = op >= 100 && op < 500 ? op / 100 : 0, base = op % 100, keyonly = 0, st;
    if (op < 0 || op >= 500) return ST_OP;
    if (base >= 55 && base <= 63) { keyonly = 1; base -= 50; }
    switch (base) {
    case 0: return op_open(pb, db, dl, kb, kl, kn);
    case 14: return op_create(db, dl, kb, kl, kn);
    case 26: return op_version(db, dl);
    case 25: case 28:
        for (int i = 0; i < nh; i++) if (H[i]) close_handle(H[i], NULL);
        return OK;
    }
    handle_t *h = handle_of(pb);
    if (!h) return ST_NOTOPEN;
    bfile_t *f = h->f;
    if (base == 1) { close_handle(h, pb); return OK; }
    int writes = base == 2 || base == 3 || base == 4 || base == 29 || base == 30 || base == 31 || base == 32;
    flock(f->fd, writes ? LOCK_EX : LOCK_SH);
    if (!(st = catch_up(f))) switch (base) {
    case 2: case 3: case 4: st = op_write(h, base, db, dl, kb, kl, kn); break;
    case 5: case 6: case 7: case 8: case 9: case 10: case 11: case 12: case 13:
        st = op_get(h, base, bias, keyonly, db, dl, kb, kl, kn); break;
    case 15: st = op_stat(h, db, dl, kb, kl); break;
    case 22:
        if (!h->cur || h->cur > f->nrecs || !f->recs[h->cur - 1].data) st = ST_POS;
        else if (!db || (uint16_t)*dl < 4) st = ST_DATABUF;
        else { P32(db, h->cur); *dl = 4; }
        break;
    case 23: {
        uint32_t id = db && (uint16_t)*dl >= 4 ? R32(db) : 0;
        idx_t *k = keyof(f, kn);
        if (!db || (uint16_t)*dl < 4) st = ST_DATABUF;
        else if (!id || id > f->nrecs || !f->recs[id - 1].data) st = ST_ADDR;
        else if (kn >= 0 && !k) st = ST_KEYNUM;
        else if (k && (!kb || kl < k->klen)) st = ST_KEYBUF;
        else st = deliver(h, id, bias, 0, db, dl, kb, k);
        break;
    }
    case 24: case 33: case 34: case 35: st = op_step(h, base, bias, db, dl); break;
    case 27:
        if (kn == 0) h->slock = 0;
        else if (kn == -1 && db && (uint16_t)*dl >= 4) unlock_multi(h, R32(db));
        else if (kn == -2) h->nm = 0;
        else st = ST_LOCKERR;
        break;
    case 29: case 30: st = op_owner(h, base, db, dl, kb, kl, kn); break;
    case 31: case 32: st = op_index(h, base, db, dl, kn); break;
    default: st = ST_OP;
    }
    flock(f->fd, LOCK_UN);
    return st;
}

/* BTRCALL(operation, position block, data buffer, &data buffer length, key buffer, key buffer
   length, key number). Shorts arrive as ints; a lock bias with wait (100, 300) retries a locked
   record for up to 5 seconds. */
int BTRCALL(int op, u8 *pb, u8 *db, int16_t *dl, u8 *kb, int kl, int kn)
{
    int16_t zero = 0;
    int st;
    op = (short)op; kl = (short)kl; kn = (short)kn;
    for (int tries = 0;; tries++) {
        pthread_mutex_lock(&mu);
        st = dispatch(op, pb, db, dl ? dl : &zero, kb, kl, kn);
        pthread_mutex_unlock(&mu);
        if (st != ST_LOCKED || (op / 100 != 1 && op / 100 != 3) || tries >= 250) return st;
        usleep(20000);
    }
}

/* The same call for declarations that pass the data buffer length by value (034's wbtrv32.dll). */
int BTRCALL_BYVAL(int op, u8 *pb, u8 *db, int dl, u8 *kb, int kl, int kn)
{
    int16_t len = (int16_t)dl;
    return BTRCALL(op, pb, db, &len, kb, kl, kn);
}
