/* Stand-in for the engine's COM server, loaded by Mono as libole32.so for CoCreateInstance.
   It serves AnprClass and AnprImageClass of anpr_sdkLib, and shares the recognizer of
   libANPR_VS.so. Each object is a vtable the way Mono calls it: IUnknown's 3 slots, IDispatch's
   4 (not served here), then the interface's methods in their declared order; BSTRs are UTF-16.
   Events: Mono's callable wrapper for the sink (IAnprEvents_SinkHelper) does not implement
   IDispatch::Invoke, but lays the dispinterface's methods after IDispatch's slots, so the sink is
   queried for IAnprEvents and called at slot 7 (OnNpFound) and slot 8 (OnRecognition). */
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include "recognizer.h"

#define S_OK 0
#define E_NOTIMPL ((int32_t)0x80004001)
#define E_NOINTERFACE ((int32_t)0x80004002)
#define E_FAIL ((int32_t)0x80004005)
#define REGDB_E_CLASSNOTREG ((int32_t)0x80040154)
#define CONNECT_E_NOCONNECTION ((int32_t)0x80040200)

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef const void *const *const *unknown;   /* an interface pointer: points to its vtable pointer */
typedef int32_t (*method)();

static int is(const GUID *g, const char *text)
{
    char s[40];
    sprintf(s, "%08X-%04X-%04X-%02X%02X-%02X%02X%02X%02X%02X%02X", g->d1, g->d2, g->d3,
            g->d4[0], g->d4[1], g->d4[2], g->d4[3], g->d4[4], g->d4[5], g->d4[6], g->d4[7]);
    return strcasecmp(s, text) == 0;
}

#define IUNKNOWN "00000000-0000-0000-C000-000000000046"
static const char *const anpr_iids[] = {
    "4810DEAA-9536-4809-B619-B5087E50CB54", "55C785C1-6486-42D4-BDF8-D31477C00901",
    "BE7ECB59-7A69-43B4-9CBC-665019DE3C85", "5840F02D-03BD-4BBA-B9A5-D645F8EB4CA7",
    "C809FC41-8439-43CB-BE0D-83BC358B2687", "761D0F65-0BC7-4F5E-8499-BD4A5C9BB7D5",
    "B3FA567A-B88D-4D85-A244-610E51811F5A", "A091C587-F638-4E0B-9C0B-C414B70436D7",
    "0ECD6B23-A6A4-426F-932E-A7BB184300CB", "3A2E6CD6-5D1D-42F1-A66C-23B34CE72657",
};

static void release(unknown p) { ((method)(*p)[2])(p); }

static int32_t not_implemented() { return E_NOTIMPL; }

/* Result objects: the plates found (IPlateQuads, and PlateQuad for the plate) and a reading. */
struct result {
    const void *const *vtbl;
    int refs;
    int is_reading;
    struct reading reading;
};

static int32_t result_query(struct result *r, const GUID *iid, void **out)
{
    if (is(iid, IUNKNOWN) ||
        (r->is_reading ? is(iid, "B4DEF738-0E95-400D-9A6A-EC8D1D664888")
                       : is(iid, "76664CC4-EE0B-4DF8-AE24-F6536970D1F0") ||
                         is(iid, "70BA71B8-CC3B-4661-BCF8-77EC621560D2"))) {
        r->refs++;
        *out = r;
        return S_OK;
    }
    *out = NULL;
    return E_NOINTERFACE;
}

static int32_t result_add_ref(struct result *r) { return ++r->refs; }

static int32_t result_release(struct result *r)
{
    int refs = --r->refs;
    if (!refs)
        free(r);
    return refs;
}

static const void *const result_vtbl[3] = { result_query, result_add_ref, result_release };

static struct result *new_result(int is_reading, const struct reading *reading)
{
    struct result *r = calloc(1, sizeof *r);
    r->vtbl = result_vtbl;
    r->refs = 1;
    r->is_reading = is_reading;
    r->reading = *reading;
    return r;
}

/* The image object: IAnprImage, AnprImage. */
struct image {
    const void *const *vtbl;
    int refs;
    PIX *pix;
};

static int32_t image_query(struct image *im, const GUID *iid, void **out)
{
    if (is(iid, IUNKNOWN) || is(iid, "DF502E5F-FD16-47AB-9702-82783DD401C4")) {
        im->refs++;
        *out = im;
        return S_OK;
    }
    *out = NULL;
    return E_NOINTERFACE;
}

static int32_t image_add_ref(struct image *im) { return ++im->refs; }

static int32_t image_release(struct image *im)
{
    int refs = --im->refs;
    if (!refs) {
        pixDestroy(&im->pix);
        free(im);
    }
    return refs;
}

static int32_t image_set(struct image *im, PIX *pix)
{
    if (!pix)
        return E_FAIL;
    pixDestroy(&im->pix);
    im->pix = pix;
    return S_OK;
}

static int32_t image_load_from_file(struct image *im, const uint16_t *filename)
{
    char path[1024];
    utf16_to_utf8(filename, path, sizeof path);
    return image_set(im, pixRead(path));
}

static int32_t image_save_to_file(struct image *im, const uint16_t *filename)
{
    char path[1024];
    utf16_to_utf8(filename, path, sizeof path);
    if (!im->pix || pixWrite(path, im->pix, getImpliedFileFormat(path)) != 0)
        return E_FAIL;
    return S_OK;
}

/* The stream is an IStream: Read is slot 3, Write slot 4. */
static int32_t image_load_from_stream(struct image *im, unknown stream)
{
    size_t size = 0;
    uint32_t got;
    uint8_t *data = NULL;
    int32_t hr;

    do {
        data = realloc(data, size + 65536);
        got = 0;
        hr = ((method)(*stream)[3])(stream, data + size, 65536, &got);
        size += got;
    } while (hr >= 0 && got > 0);
    hr = hr < 0 ? hr : image_set(im, pixReadMem(data, size));
    free(data);
    return hr;
}

static int32_t image_save_to_stream(struct image *im, unknown stream)
{
    uint8_t *data;
    size_t size;
    uint32_t written = 0;
    int32_t hr;

    if (!im->pix || pixWriteMem(&data, &size, im->pix, IFF_PNG) != 0)
        return E_FAIL;
    hr = ((method)(*stream)[4])(stream, data, (uint32_t)size, &written);
    free(data);
    return hr;
}

static int32_t image_to_rgb(struct image *im)
{
    return im->pix ? image_set(im, pixConvertTo32(im->pix)) : E_FAIL;
}

static const void *const image_vtbl[12] = {
    image_query, image_add_ref, image_release,
    not_implemented, not_implemented, not_implemented, not_implemented,
    image_load_from_file, image_save_to_file, image_load_from_stream, image_save_to_stream,
    image_to_rgb,
};

/* The engine object: IAnpr to IAnpr10 and Anpr share one vtable, beside its
   IConnectionPointContainer and its one IConnectionPoint, for IAnprEvents. */
struct sink {
    uint32_t cookie;
    unknown events;
};

struct engine {
    const void *const *vtbl;
    const void *const *container_vtbl;
    const void *const *point_vtbl;
    int refs;
    struct sink *sinks;
    int sink_count;
    uint32_t last_cookie;
};

#define ENGINE_OF(p, member) ((struct engine *)((char *)(p) - offsetof(struct engine, member)))
#define IANPREVENTS "BAB98F41-F544-4F8D-BE0E-39E69555D6D4"

static int32_t engine_add_ref(struct engine *e) { return ++e->refs; }

static int32_t engine_release(struct engine *e)
{
    int refs = --e->refs;
    if (!refs) {
        for (int i = 0; i < e->sink_count; i++)
            release(e->sinks[i].events);
        free(e->sinks);
        free(e);
    }
    return refs;
}

static int32_t engine_query(struct engine *e, const GUID *iid, void **out)
{
    *out = NULL;
    if (is(iid, IUNKNOWN))
        *out = &e->vtbl;
    for (size_t i = 0; i < sizeof anpr_iids / sizeof *anpr_iids; i++)
        if (is(iid, anpr_iids[i]))
            *out = &e->vtbl;
    if (is(iid, "B196B284-BAB4-101A-B69C-00AA00341D07"))
        *out = &e->container_vtbl;
    if (!*out)
        return E_NOINTERFACE;
    e->refs++;
    return S_OK;
}

static struct image *image_of(unknown p)
{
    return p && *p == (const void *)image_vtbl ? (struct image *)p : NULL;
}

/* Reads the plate in the image, inside quad when there is one. */
static int engine_read(unknown image, struct result *quad, struct reading *out)
{
    struct image *im = image_of(image);
    BOX region;

    if (!im || !im->pix || !recognizer_started())
        return 0;
    if (quad) {
        region = (BOX){ .x = quad->reading.left, .y = quad->reading.top,
                        .w = quad->reading.right - quad->reading.left,
                        .h = quad->reading.bottom - quad->reading.top };
    }
    return recognizer_read(im->pix, quad ? &region : NULL, out);
}

static int32_t engine_find_plate(struct engine *e, unknown image, struct result **quads)
{
    struct reading r;
    *quads = engine_read(image, NULL, &r) ? new_result(0, &r) : NULL;
    return S_OK;
}

static int32_t engine_recognize_plate(struct engine *e, unknown image, struct result *quad, struct result **result)
{
    struct reading r;
    *result = engine_read(image, quad, &r) ? new_result(1, &r) : NULL;
    return S_OK;
}

static int32_t engine_post_image(struct engine *e, unknown image, struct result *quad, double timestamp)
{
    struct reading r;
    struct result *quads, *result;

    if (!engine_read(image, quad, &r))
        return S_OK;
    quads = new_result(0, &r);
    result = new_result(1, &r);
    for (int i = 0; i < e->sink_count; i++) {
        unknown events = e->sinks[i].events;
        ((method)(*events)[7])(events, quads);
        ((method)(*events)[8])(events, result);
    }
    result_release(quads);
    result_release(result);
    return S_OK;
}

static const void *const engine_vtbl[10] = {
    engine_query, engine_add_ref, engine_release,
    not_implemented, not_implemented, not_implemented, not_implemented,
    engine_find_plate, engine_recognize_plate, engine_post_image,
};

static int32_t container_query(void *p, const GUID *iid, void **out)
{
    return engine_query(ENGINE_OF(p, container_vtbl), iid, out);
}

static int32_t container_add_ref(void *p) { return engine_add_ref(ENGINE_OF(p, container_vtbl)); }
static int32_t container_release(void *p) { return engine_release(ENGINE_OF(p, container_vtbl)); }

static int32_t container_find_connection_point(void *p, const GUID *iid, void **out)
{
    struct engine *e = ENGINE_OF(p, container_vtbl);
    *out = NULL;
    if (!is(iid, IANPREVENTS))
        return CONNECT_E_NOCONNECTION;
    e->refs++;
    *out = &e->point_vtbl;
    return S_OK;
}

static const void *const container_vtbl[5] = {
    container_query, container_add_ref, container_release,
    not_implemented, container_find_connection_point,
};

/* The connection point is an object of its own: it answers IUnknown with itself. */
static int32_t point_query(void *p, const GUID *iid, void **out)
{
    if (is(iid, IUNKNOWN) || is(iid, "B196B286-BAB4-101A-B69C-00AA00341D07")) {
        ENGINE_OF(p, point_vtbl)->refs++;
        *out = p;
        return S_OK;
    }
    *out = NULL;
    return E_NOINTERFACE;
}

static int32_t point_add_ref(void *p) { return engine_add_ref(ENGINE_OF(p, point_vtbl)); }
static int32_t point_release(void *p) { return engine_release(ENGINE_OF(p, point_vtbl)); }

static int32_t point_advise(void *p, unknown sink, uint32_t *cookie)
{
    struct engine *e = ENGINE_OF(p, point_vtbl);
    void *events;
    int32_t hr = ((method)(*sink)[0])(sink, &(GUID){ 0xBAB98F41, 0xF544, 0x4F8D,
                                               { 0xBE, 0x0E, 0x39, 0xE6, 0x95, 0x55, 0xD6, 0xD4 } }, &events);
    if (hr < 0)
        return hr;
    e->sinks = realloc(e->sinks, (e->sink_count + 1) * sizeof *e->sinks);
    e->sinks[e->sink_count++] = (struct sink){ ++e->last_cookie, events };
    *cookie = e->last_cookie;
    return S_OK;
}

static int32_t point_unadvise(void *p, uint32_t cookie)
{
    struct engine *e = ENGINE_OF(p, point_vtbl);
    for (int i = 0; i < e->sink_count; i++)
        if (e->sinks[i].cookie == cookie) {
            release(e->sinks[i].events);
            e->sinks[i] = e->sinks[--e->sink_count];
            return S_OK;
        }
    return CONNECT_E_NOCONNECTION;
}

static const void *const point_vtbl[8] = {
    point_query, point_add_ref, point_release,
    not_implemented, not_implemented, point_advise, point_unadvise, not_implemented,
};

int32_t CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out)
{
    unknown object;
    int32_t hr;

    *out = NULL;
    if (is(clsid, "C2E63DBD-7A21-4DBC-B3AA-F6C64EF721B5")) {
        struct image *im = calloc(1, sizeof *im);
        im->vtbl = image_vtbl;
        im->refs = 1;
        object = (unknown)im;
    } else if (is(clsid, "6BF35B22-6FD4-478F-860C-71EA0C40C229")) {
        struct engine *e = calloc(1, sizeof *e);
        e->vtbl = engine_vtbl;
        e->container_vtbl = container_vtbl;
        e->point_vtbl = point_vtbl;
        e->refs = 1;
        object = (unknown)&e->vtbl;
        if (!recognizer_started())
            recognizer_start();
    } else {
        return REGDB_E_CLASSNOTREG;
    }
    hr = ((method)(*object)[0])(object, iid, out);
    release(object);
    return hr;
}
