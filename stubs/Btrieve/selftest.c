/* Self-test of the Btrieve engine stand-in (libbtrieve.so): `make -C stubs/Btrieve check`. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

int BTRCALL(int op, void *pb, void *db, int16_t *dl, void *kb, int kl, int kn);
int BTRCALL_BYVAL(int op, void *pb, void *db, int dl, void *kb, int kl, int kn);

static int fails;
static unsigned char rec[64], key[255];
static int16_t len;
#define CHECK(what, got, want) do { int g_ = (got), w_ = (want); printf("%-44s %4d %s\n", what, g_, g_ == w_ ? "ok" : "FAIL"); fails += g_ != w_; } while (0)

static int call(int op, void *pb, int kn)
{
    len = sizeof rec;
    return BTRCALL(op, pb, rec, &len, key, sizeof key, kn);
}
static int open_file(void *pb, const char *name, const char *owner, int mode)
{
    strcpy((char *)key, name); strcpy((char *)rec, owner);
    return call(0, pb, mode);
}
/* Record: dept (string 4) at 1, number (integer 4) at 5, name (string 8) at 9, id (autoinc 4) at 17. */
static void setrec(const char *dept, int32_t num, const char *name)
{
    memset(rec, ' ', 32); memcpy(rec, dept, 4); memcpy(rec + 4, &num, 4); memcpy(rec + 8, name, strlen(name));
    memset(rec + 16, 0, 4);
}
static void setkey0(const char *dept, int32_t num) { memcpy(key, dept, 4); memcpy(key + 4, &num, 4); }
static int num(void) { int32_t n; memcpy(&n, rec + 4, 4); return n; }
static int aid(void) { int32_t n; memcpy(&n, rec + 16, 4); return n; }

int main(void)
{
    unsigned char a[128], b[128], c[128], spec[16 + 4 * 16] = { 0 };
    const char *file = "btrselftest.dat";
    uint32_t pos;
    unlink(file);

    CHECK("version: local engine major", (call(26, a, 0), rec[5]), 9);
    CHECK("open a missing file: file not found", open_file(a, file, "", 0), 12);
    /* file spec: record length 32, page 4096, 3 keys; key 0 = dept + number (integer), key 1 = name
       (duplicates, modifiable), key 2 = autoincrement */
    spec[0] = 32; spec[3] = 16; spec[4] = 3;
    unsigned char *s = spec + 16;
    s[0] = 1; s[2] = 4; s[4] = 0x10;
    s[16] = 5; s[18] = 4; s[20] = 0x00; s[21] = 0x01; s[26] = 1;
    s[32] = 9; s[34] = 8; s[36] = 0x03;
    s[48] = 17; s[50] = 4; s[53] = 0x01; s[58] = 15;
    len = sizeof spec; strcpy((char *)key, file);
    CHECK("create (key number -1)", BTRCALL(14, a, spec, &len, key, sizeof key, -1), 0);
    CHECK("create again (-1): file already exists", BTRCALL(14, a, spec, &len, key, sizeof key, -1), 59);
    CHECK("open handle A (name in another case)", open_file(a, "BTRSELFTEST.DAT", "OWNER", 0), 0);
    CHECK("open handle B", open_file(b, file, "", 0), 0);

    const char *depts[] = { "AAAA", "AAAA", "BBBB", "AAAA", "BBBB" }, *names[] = { "SMITH", "JONES", "SMITH", "BROWN", "SMITH" };
    int nums[] = { 1, 2, -5, 256, 3 };
    for (int i = 0; i < 5; i++) { setrec(depts[i], nums[i], names[i]); len = 32; BTRCALL(2, a, rec, &len, key, sizeof key, 0); }
    CHECK("autoincrement of the 5th insert", aid(), 5);
    setrec("AAAA", 2, "X"); len = 32;
    CHECK("insert a duplicate key 0: duplicate key", BTRCALL(2, a, rec, &len, key, sizeof key, 0), 5);

    setkey0("AAAA", 2);
    CHECK("get equal AAAA/2", call(5, a, 0), 0);
    CHECK("  gives number", num(), 2);
    CHECK("get next: AAAA/256 (signed integer order)", (call(6, a, 0), num()), 256);
    CHECK("get previous: AAAA/2", (call(7, a, 0), num()), 2);
    setkey0("AAAA", 2);
    CHECK("get greater than AAAA/2: 256", (call(8, a, 0), num()), 256);
    setkey0("AAAA", 3);
    CHECK("get greater or equal AAAA/3: 256", (call(9, a, 0), num()), 256);
    setkey0("BBBB", -5);
    CHECK("get less than BBBB/-5: 256", (call(10, a, 0), num()), 256);
    setkey0("AAAA", 5);
    CHECK("get less or equal AAAA/5: 2", (call(11, a, 0), num()), 2);
    CHECK("get first: AAAA/1", (call(12, a, 0), num()), 1);
    CHECK("get last: BBBB/3", (call(13, a, 0), num()), 3);
    CHECK("get next after last: end of file", call(6, a, 0), 9);
    CHECK("get next on key 1 after key 0: key changed", call(6, a, 1), 7);
    setkey0("CCCC", 1);
    CHECK("get equal CCCC/1: key not found", call(5, a, 0), 4);

    memcpy(key, "SMITH   ", 8);
    CHECK("key 1 (duplicates) get equal SMITH: 1st", (call(5, a, 1), num()), 1);
    CHECK("  next duplicate", (call(6, a, 1), num()), -5);
    CHECK("  next duplicate", (call(6, a, 1), num()), 3);
    CHECK("  then end of file", call(6, a, 1), 9);

    CHECK("step first", (call(33, a, 0), num()), 1);
    CHECK("step next", (call(24, a, 0), num()), 2);
    CHECK("step last", (call(34, a, 0), num()), 3);
    CHECK("step previous", (call(35, a, 0), num()), 256);

    setkey0("AAAA", 2); call(5, a, 0);
    len = 4; CHECK("get position", BTRCALL(22, a, &pos, &len, key, sizeof key, 0), 0);
    call(12, a, 0);
    memcpy(rec, &pos, 4); len = sizeof rec;
    CHECK("get direct (key 0): AAAA/2", (BTRCALL(23, a, rec, &len, key, sizeof key, 0), num()), 2);
    CHECK("get next from there: AAAA/256", (call(6, a, 0), num()), 256);

    setkey0("AAAA", 2); call(5, a, 0);
    memcpy(rec + 8, "ADAMS   ", 8); len = 32;
    CHECK("update name (modifiable key 1)", BTRCALL(3, a, rec, &len, key, sizeof key, 1), 0);
    CHECK("get first on key 1: ADAMS (number 2)", (call(12, a, 1), num()), 2);
    rec[0] = 'Z'; len = 32;
    CHECK("update key 0 (not modifiable)", BTRCALL(3, a, rec, &len, key, sizeof key, 0), 10);

    setkey0("AAAA", 1);
    CHECK("A: get equal + single lock", call(205, a, 0), 0);
    CHECK("B: get equal + single lock: record locked", call(205, b, 0), 84);
    CHECK("B: get equal without lock", call(5, b, 0), 0);
    len = 32; CHECK("B: update the locked record", BTRCALL(3, b, rec, &len, key, sizeof key, 0), 84);
    CHECK("A: multiple lock while single held", call(405, a, 0), 93);
    CHECK("A: unlock single", call(27, a, 0), 0);
    CHECK("B: get equal + single lock", call(205, b, 0), 0);
    CHECK("B: unlock", call(27, b, 0), 0);
    CHECK("A: multiple lock AAAA/1", call(405, a, 0), 0);
    setkey0("AAAA", 2);
    CHECK("A: multiple lock AAAA/2", call(405, a, 0), 0);
    CHECK("B: multiple lock AAAA/2: record locked", call(405, b, 0), 84);
    CHECK("A: unlock all multiple", call(27, a, -2), 0);
    CHECK("B: multiple lock AAAA/2", call(405, b, 0), 0);
    call(27, b, -2);

    setkey0("AAAA", 256); call(5, a, 0);
    setkey0("AAAA", 256); call(5, b, 0);
    len = 32; CHECK("B: update AAAA/256", BTRCALL(3, b, rec, &len, key, sizeof key, 0), 0);
    CHECK("A: delete what B changed: conflict", call(4, a, 0), 80);
    setkey0("BBBB", -5); call(5, a, 0);
    CHECK("delete BBBB/-5", call(4, a, 0), 0);
    CHECK("get next from the deleted record: BBBB/3", (call(6, a, 0), num()), 3);
    setkey0("BBBB", -5);
    CHECK("get equal BBBB/-5: key not found", call(5, a, 0), 4);

    len = sizeof c; CHECK("stat", BTRCALL(15, a, c, &len, key, sizeof key, 0), 0);
    CHECK("  length", len, 16 + 4 * 16);
    CHECK("  record length", c[0], 32);
    CHECK("  keys", c[4], 3);
    CHECK("  records", c[6], 4);
    CHECK("  key 1 unique values", c[16 + 2 * 16 + 6], 3);
    CHECK("  key 2 number", c[16 + 3 * 16 + 14], 2);

    CHECK("open C exclusive while A, B open: mode", open_file(c, file, "", -4), 88);
    strcpy((char *)rec, "SECRET"); strcpy((char *)key, "SECRET"); len = 7;
    CHECK("set owner SECRET", BTRCALL(29, a, rec, &len, key, 7, 0), 0);
    CHECK("close A", call(1, a, 0), 0);
    CHECK("use A after close: file not open", call(12, a, 0), 3);
    CHECK("close B", call(1, b, 0), 0);
    CHECK("open without the owner: owner name", open_file(a, file, "", 0), 51);
    CHECK("open exclusive with the owner", open_file(a, file, "SECRET", -4), 0);
    CHECK("open B while A exclusive: file locked", open_file(b, file, "SECRET", 0), 85);
    len = sizeof c; BTRCALL(15, a, c, &len, key, sizeof key, 0);
    CHECK("records after reopen", c[6], 4);
    CHECK("reset (034's call, length by value)", BTRCALL_BYVAL(28, "    ", "", 0, "", 0, 0), 0);
    CHECK("use A after reset: file not open", call(12, a, 0), 3);
    CHECK("open read-only", open_file(a, file, "SECRET", -2), 0);
    setrec("CCCC", 9, "NEW"); len = 32;
    CHECK("insert read-only: access denied", BTRCALL(2, a, rec, &len, key, sizeof key, 0), 46);
    call(1, a, 0);
    unlink(file);
    printf("%s\n", fails ? "FAILED" : "all passed");
    return fails != 0;
}
