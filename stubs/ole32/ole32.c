/*
 * Stand-in for Windows' ole32.dll (COM activation) under Mono on Linux.
 *
 * Mono creates a [ComImport] class (new Vector3Class()) by calling CoCreateInstance in
 * "ole32.dll"; Linux has none. This libole32.so answers that call from the managed stand-in of
 * the scene control: it loads SceneViewerStandIn.dll from its own folder into the running Mono
 * and asks SceneViewerStandIn.ClassFactory.CreateObject(clsid) for the object whose class
 * carries the CLSID. Mono's own COM interop does the rest.
 *
 * The Mono symbols come from the host process (mono and the test host export them), so the
 * library is not linked against libmonosgen.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <libgen.h>
#include <mono/jit/jit.h>
#include <mono/metadata/appdomain.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/class.h>
#include <mono/metadata/object.h>

#if defined(__i386__)
#define STDCALL __attribute__((stdcall))
#else
#define STDCALL
#endif

#define S_OK 0
#define E_POINTER ((int32_t)0x80004003)
#define E_FAIL ((int32_t)0x80004005)
#define CLASS_E_NOAGGREGATION ((int32_t)0x80040110)
#define REGDB_E_CLASSNOTREG ((int32_t)0x80040154)

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

typedef struct IUnknown IUnknown;
typedef struct {
	int32_t (STDCALL *QueryInterface)(IUnknown *self, const GUID *riid, void **ppv);
	uint32_t (STDCALL *AddRef)(IUnknown *self);
	uint32_t (STDCALL *Release)(IUnknown *self);
} IUnknownVtbl;
struct IUnknown { const IUnknownVtbl *vtbl; };

/* The managed factory: SceneViewerStandIn.ClassFactory.CreateObject(string clsid). */
static MonoMethod *factory;

static MonoMethod *find_factory(void)
{
	Dl_info info;
	char dir[4096], path[4200];
	MonoAssembly *assembly;
	MonoClass *klass;

	if (factory)
		return factory;
	if (!dladdr((void *)find_factory, &info) || !info.dli_fname)
		return NULL;
	strncpy(dir, info.dli_fname, sizeof dir - 1);
	dir[sizeof dir - 1] = 0;
	snprintf(path, sizeof path, "%s/SceneViewerStandIn.dll", dirname(dir));
	assembly = mono_domain_assembly_open(mono_domain_get(), path);
	if (!assembly) {
		fprintf(stderr, "ole32 stand-in: cannot load %s\n", path);
		return NULL;
	}
	klass = mono_class_from_name(mono_assembly_get_image(assembly), "SceneViewerStandIn", "ClassFactory");
	if (klass)
		factory = mono_class_get_method_from_name(klass, "CreateObject", 1);
	return factory;
}

/* Creates the stand-in object for rclsid and hands out its riid interface. */
int32_t STDCALL CoCreateInstance(const GUID *rclsid, IUnknown *outer, uint32_t ctx, const GUID *riid, void **ppv)
{
	char clsid[40];
	void *args[1];
	MonoObject *exc = NULL, *result;
	MonoMethod *method;
	IUnknown *unk;
	int32_t hr;

	(void)ctx;
	if (!ppv)
		return E_POINTER;
	*ppv = NULL;
	if (outer)
		return CLASS_E_NOAGGREGATION;
	if (!(method = find_factory()))
		return E_FAIL;
	snprintf(clsid, sizeof clsid, "%08X-%04X-%04X-%02X%02X-%02X%02X%02X%02X%02X%02X",
		rclsid->d1, rclsid->d2, rclsid->d3, rclsid->d4[0], rclsid->d4[1], rclsid->d4[2],
		rclsid->d4[3], rclsid->d4[4], rclsid->d4[5], rclsid->d4[6], rclsid->d4[7]);
	args[0] = mono_string_new(mono_domain_get(), clsid);
	result = mono_runtime_invoke(method, NULL, args, &exc);
	if (exc)
		mono_print_unhandled_exception(exc);
	if (exc || !result)
		return E_FAIL;
	unk = *(IUnknown **)mono_object_unbox(result);
	if (!unk)
		return REGDB_E_CLASSNOTREG;
	hr = unk->vtbl->QueryInterface(unk, riid, ppv);
	unk->vtbl->Release(unk);
	return hr;
}
