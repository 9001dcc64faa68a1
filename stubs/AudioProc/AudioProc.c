/*
 * AudioProc.c - stand-in for AudioProc.dll, the native library of the Olympus application that
 * enumerates the machine's audio endpoints (export #1 AP_GetInstance returns an
 * IEnumMicrophoneDevice or IEnumSpeakerDevice COM enumerator; see AudioProcWrapper in
 * src/AudioProcWrapper.cs).
 *
 * Here the endpoints are those of the simulated recorders: the simulated device bus adds a
 * recorder's microphone/speaker names when it is plugged and removes them when it is unplugged
 * (AP_AddEndpoint / AP_RemoveEndpoint). The names are UTF-16, as LPWStr.
 * Each enumerator holds a snapshot of its list taken when AP_GetInstance created it.
 *
 * Built to libAudioProc.so by src/DeviceOperation.csproj; DSS.DeviceOperation.dll.config maps
 * "AudioProc.dll" and its entry "#1" (Mono cannot bind an ordinal to an ELF symbol) to it.
 * Plain C calling convention (x86_64 Linux has no stdcall).
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>

#define EXPORT __attribute__((visibility("default")))
#define S_OK          0
#define E_NOINTERFACE ((int32_t)0x80004002)
#define E_POINTER     ((int32_t)0x80004003)
#define E_OUTOFMEMORY ((int32_t)0x8007000E)
#define E_INVALIDARG  ((int32_t)0x80070057)

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xC0,0,0,0,0,0,0,0x46}};
static const GUID IID_Kind[2] = {
	{0x6A2B3C4D, 0x1E0F, 0x4A5B, {0x9C,0x8D,0x7E,0x6F,0x5A,0x4B,0x3C,0x21}}, /* IEnumMicrophoneDevice */
	{0x6A2B3C4D, 0x1E0F, 0x4A5B, {0x9C,0x8D,0x7E,0x6F,0x5A,0x4B,0x3C,0x22}}, /* IEnumSpeakerDevice */
};

/* ---- the endpoint lists (kind 0 = microphones, 1 = speakers) ---- */
typedef struct { uint16_t **names; int count, cap; } List;
static List lists[2];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static size_t wlen(const uint16_t *s) { size_t n = 0; while (s[n]) n++; return n; }
static int weq(const uint16_t *a, const uint16_t *b) { while (*a && *a == *b) { a++; b++; } return *a == *b; }
static uint16_t *wdup(const uint16_t *s)
{
	size_t bytes = (wlen(s) + 1) * sizeof(uint16_t);
	uint16_t *d = malloc(bytes);
	if (d) memcpy(d, s, bytes);
	return d;
}

/* ---- the enumerator COM object ---- */
typedef struct Enum Enum;
typedef struct {
	int32_t  (*QueryInterface)(Enum *self, const GUID *riid, void **ppv);
	uint32_t (*AddRef)(Enum *self);
	uint32_t (*Release)(Enum *self);
	int32_t  (*GetCount)(Enum *self);
	int32_t  (*GetDeviceName)(Enum *self, int32_t index, uint16_t **name);
	int32_t  (*GetStandardDevice)(Enum *self);
	int32_t  (*FindDeviceName)(Enum *self, const uint16_t *name);
	int32_t  (*Compare)(Enum *self, Enum **other);
} EnumVtbl;
struct Enum { const EnumVtbl *vtbl; uint32_t refs; int kind; int count; uint16_t **names; };

static int32_t QueryInterface(Enum *self, const GUID *riid, void **ppv)
{
	if (!ppv) return E_POINTER;
	*ppv = NULL;
	if (!riid) return E_POINTER;
	if (memcmp(riid, &IID_IUnknown, sizeof(GUID)) && memcmp(riid, &IID_Kind[self->kind], sizeof(GUID)))
		return E_NOINTERFACE;
	self->vtbl->AddRef(self);
	*ppv = self;
	return S_OK;
}

static uint32_t AddRef(Enum *self) { return __atomic_add_fetch(&self->refs, 1, __ATOMIC_SEQ_CST); }

static uint32_t Release(Enum *self)
{
	uint32_t n = __atomic_sub_fetch(&self->refs, 1, __ATOMIC_SEQ_CST);
	if (n == 0) {
		for (int i = 0; i < self->count; i++) free(self->names[i]);
		free(self->names);
		free(self);
	}
	return n;
}

static int32_t GetCount(Enum *self) { return self->count; }

static int32_t GetDeviceName(Enum *self, int32_t index, uint16_t **name)
{
	if (!name) return E_POINTER;
	*name = NULL;
	if (index < 0 || index >= self->count) return E_INVALIDARG;
	return (*name = wdup(self->names[index])) ? S_OK : E_OUTOFMEMORY;
}

/* The default endpoint: the first one, -1 when there is none. */
static int32_t GetStandardDevice(Enum *self) { return self->count > 0 ? 0 : -1; }

static int32_t FindDeviceName(Enum *self, const uint16_t *name)
{
	if (name)
		for (int i = 0; i < self->count; i++)
			if (weq(self->names[i], name)) return i;
	return -1;
}

/* 0 when the other enumerator lists the same names in the same order, 1 when not, -1 without one. */
static int32_t Compare(Enum *self, Enum **other)
{
	if (!other || !*other) return -1;
	Enum *o = *other;
	if (o->count != self->count) return 1;
	for (int i = 0; i < self->count; i++)
		if (!weq(self->names[i], o->names[i])) return 1;
	return 0;
}

static const EnumVtbl vtbl = { QueryInterface, AddRef, Release, GetCount, GetDeviceName,
	GetStandardDevice, FindDeviceName, Compare };

/* ---- exports ---- */
EXPORT int32_t AP_GetInstance(const GUID *riid, void **ppv)
{
	if (!ppv) return E_POINTER;
	*ppv = NULL;
	if (!riid) return E_POINTER;
	int kind = !memcmp(riid, &IID_Kind[0], sizeof(GUID)) ? 0 : !memcmp(riid, &IID_Kind[1], sizeof(GUID)) ? 1 : -1;
	if (kind < 0) return E_NOINTERFACE;
	Enum *e = calloc(1, sizeof(Enum));
	if (!e) return E_OUTOFMEMORY;
	e->vtbl = &vtbl; e->refs = 1; e->kind = kind;
	pthread_mutex_lock(&lock);
	List *l = &lists[kind];
	e->names = calloc(l->count ? l->count : 1, sizeof(uint16_t *));
	for (int i = 0; e->names && i < l->count; i++)
		if ((e->names[e->count] = wdup(l->names[i])) != NULL) e->count++;
	pthread_mutex_unlock(&lock);
	if (!e->names) { free(e); return E_OUTOFMEMORY; }
	*ppv = e;
	return S_OK;
}

EXPORT int32_t AP_AddEndpoint(int32_t kind, const uint16_t *name)
{
	if (kind < 0 || kind > 1 || !name) return E_INVALIDARG;
	uint16_t *copy = wdup(name);
	if (!copy) return E_OUTOFMEMORY;
	pthread_mutex_lock(&lock);
	List *l = &lists[kind];
	if (l->count == l->cap) {
		int cap = l->cap ? l->cap * 2 : 8;
		uint16_t **grown = realloc(l->names, cap * sizeof(uint16_t *));
		if (!grown) { pthread_mutex_unlock(&lock); free(copy); return E_OUTOFMEMORY; }
		l->names = grown; l->cap = cap;
	}
	l->names[l->count++] = copy;
	pthread_mutex_unlock(&lock);
	return S_OK;
}

/* Removes the first endpoint of that kind with that name; S_FALSE (1) when there is none. */
EXPORT int32_t AP_RemoveEndpoint(int32_t kind, const uint16_t *name)
{
	if (kind < 0 || kind > 1 || !name) return E_INVALIDARG;
	int32_t hr = 1;
	pthread_mutex_lock(&lock);
	List *l = &lists[kind];
	for (int i = 0; i < l->count; i++)
		if (weq(l->names[i], name)) {
			free(l->names[i]);
			memmove(&l->names[i], &l->names[i + 1], (l->count - i - 1) * sizeof(uint16_t *));
			l->count--;
			hr = S_OK;
			break;
		}
	pthread_mutex_unlock(&lock);
	return hr;
}
