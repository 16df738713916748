/* Stand-in for the regedit_com COM server, a licence server, built as libole32.so: Mono creates
   regeditClass through CoCreateInstance from ole32.dll, and the object handed out always refuses. */
#include <stdint.h>
#include <string.h>

typedef struct { uint32_t a; uint16_t b, c; uint8_t d[8]; } GUID;
typedef struct { void **vtbl; } Object;

static const GUID CLSID_regeditClass = {0xCE4C44E6, 0xF899, 0x42BE, {0x94, 0x46, 0xEF, 0x5C, 0xF7, 0x68, 0x68, 0x56}};
static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46}};
static const GUID IID_Iregedit = {0xECBC0A70, 0x6612, 0x4E3E, {0x93, 0x82, 0xE2, 0x29, 0xFD, 0xF0, 0x6B, 0xB3}};

static int32_t QueryInterface(Object *self, const GUID *iid, void **out)
{
    if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) && memcmp(iid, &IID_Iregedit, sizeof(GUID))) {
        *out = NULL;
        return (int32_t)0x80004002; /* E_NOINTERFACE */
    }
    *out = self;
    return 0;
}

/* One object for the whole process, so there is nothing to count. */
static uint32_t AddRef(Object *self) { return 1; }
static uint32_t Release(Object *self) { return 1; }
static int32_t NotImplemented(void) { return (int32_t)0x80004001; }

static int32_t can_reg(Object *self, uint16_t *reg_id, int64_t time, int32_t *result)
{
    *result = 0;
    return 0;
}

static int32_t is_reg_ed(Object *self, int16_t *result)
{
    *result = 0;
    return 0;
}

static int32_t regedit_from_file(Object *self, uint16_t *path, int16_t *result)
{
    *result = 0;
    return 0;
}

/* IUnknown, IDispatch (Iregedit is dual), then Iregedit's members in their order. */
static void *vtbl[] = {QueryInterface, AddRef, Release, NotImplemented, NotImplemented, NotImplemented,
                       NotImplemented, can_reg, is_reg_ed, regedit_from_file};
static Object regedit = {vtbl};

int32_t CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out)
{
    if (memcmp(clsid, &CLSID_regeditClass, sizeof(GUID))) {
        *out = NULL;
        return (int32_t)0x80040154; /* REGDB_E_CLASSNOTREG */
    }
    return QueryInterface(&regedit, iid, out);
}
