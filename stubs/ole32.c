/* Stand-in for COM's activation (ole32.dll), which is not on these machines. Mono calls
   CoCreateInstance when a ComImport class is created; the engine stand-in registers the CLSID
   it serves with a callback that returns its IUnknown pointer. */
#include <string.h>

typedef struct { unsigned char bytes[16]; } GUID;
typedef void *(*CreateObject)(void);
typedef int (*QueryInterface)(void *self, const GUID *iid, void **ppv);
typedef unsigned (*Release)(void *self);

#define REGDB_E_CLASSNOTREG ((int)0x80040154)
#define MAX_CLASSES 16

static GUID classes[MAX_CLASSES];
static CreateObject creators[MAX_CLASSES];
static int class_count;

static int find_class(const GUID *clsid)
{
    for (int i = 0; i < class_count; i++)
        if (memcmp(&classes[i], clsid, sizeof(GUID)) == 0)
            return i;
    return -1;
}

/* Registers or replaces the callback that creates the objects of a class. */
int StandInRegisterClass(const GUID *clsid, CreateObject create)
{
    int i = find_class(clsid);
    if (i < 0) {
        if (class_count == MAX_CLASSES)
            return -1;
        i = class_count++;
        classes[i] = *clsid;
    }
    creators[i] = create;
    return 0;
}

int CoCreateInstance(const GUID *clsid, void *outer, unsigned context, const GUID *iid, void **ppv)
{
    int i = find_class(clsid);
    *ppv = NULL;
    if (i < 0)
        return REGDB_E_CLASSNOTREG;
    void *unknown = creators[i]();
    void **vtable = *(void ***)unknown;
    int hr = ((QueryInterface)vtable[0])(unknown, iid, ppv);
    ((Release)vtable[2])(unknown);
    return hr;
}
