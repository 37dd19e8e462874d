/* Stand-in for COM's activation (ole32.dll), which is not on these machines. Mono calls
   CoCreateInstance when a ComImport class is created; the engine stand-in registers the CLSID
   it serves with a callback that returns its IUnknown pointer. */
#include <string.h>

typedef struct { unsigned char bytes[16]; } GUID;
typedef void *(*CreateObject)(void);
typedef int (*QueryInterface)(void *self, const GUID *iid, void **ppv);
typedef unsigned (*Release)(void *self);

#define REGDB_E_CLASSNOTREG ((int)0x80040154)

static GUID registered;
static CreateObject creator;

/* Registers, or replaces, the class that CoCreateInstance serves and the callback that creates it. */
void StandInRegisterClass(const GUID *clsid, CreateObject create)
{
    registered = *clsid;
    creator = create;
}

int CoCreateInstance(const GUID *clsid, void *outer, unsigned context, const GUID *iid, void **ppv)
{
    *ppv = NULL;
    if (creator == NULL || memcmp(&registered, clsid, sizeof(GUID)) != 0)
        return REGDB_E_CLASSNOTREG;
    void *unknown = creator();
    void **vtable = *(void ***)unknown;
    int hr = ((QueryInterface)vtable[0])(unknown, iid, ppv);
    ((Release)vtable[2])(unknown);
    return hr;
}
