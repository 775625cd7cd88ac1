/* Stand-in for the maker's plate recognizer: hands the reading to Tesseract, on the whole image
   and on each light, plate-shaped region in it, where Tesseract's page layout sees a picture. */
#include <ctype.h>
#include <string.h>
#include <tesseract/capi.h>
#include "recognizer.h"

static TessBaseAPI *api;

int recognizer_start(void)
{
    if (api)
        TessBaseAPIDelete(api);
    api = TessBaseAPICreate();
    if (TessBaseAPIInit3(api, NULL, "eng") != 0) {
        TessBaseAPIDelete(api);
        api = NULL;
        return -1;
    }
    TessBaseAPISetVariable(api, "tessedit_char_whitelist", "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789");
    TessBaseAPISetPageSegMode(api, PSM_SPARSE_TEXT);
    return 0;
}

/* Ends Tesseract when the library unloads, so it reports no leaks. */
__attribute__((destructor)) static void recognizer_stop(void)
{
    if (api)
        TessBaseAPIDelete(api);
}

int recognizer_started(void)
{
    return api != NULL;
}

static int read_region(PIX *pix, BOX *region, struct reading *out)
{
    TessResultIterator *it;
    int found = 0;

    memset(out, 0, sizeof *out);
    TessBaseAPISetImage2(api, pix);
    if (region)
        TessBaseAPISetRectangle(api, region->x, region->y, region->w, region->h);
    if (TessBaseAPIRecognize(api, NULL) != 0)
        return 0;
    it = TessBaseAPIGetIterator(api);
    if (it) {
        do {
            char *line = TessResultIteratorGetUTF8Text(it, RIL_TEXTLINE);
            char text[sizeof out->text];
            size_t n = 0;
            for (char *c = line; c && *c && n + 1 < sizeof text; c++)
                if (isalnum((unsigned char)*c))
                    text[n++] = *c;
            text[n] = 0;
            if (n > strlen(out->text)) {
                strcpy(out->text, text);
                out->confidence = (int)TessResultIteratorConfidence(it, RIL_TEXTLINE);
                TessPageIteratorBoundingBox(TessResultIteratorGetPageIterator(it), RIL_TEXTLINE,
                                            &out->left, &out->top, &out->right, &out->bottom);
                found = 1;
            }
            TessDeleteText(line);
        } while (TessResultIteratorNext(it, RIL_TEXTLINE));
        TessResultIteratorDelete(it);
    }
    TessBaseAPIClear(api);
    return found;
}

/* Whether boxes holds b already. */
static int kept(BOXA *boxes, BOX *b)
{
    int x, y, w, h;

    for (int i = 0; i < boxaGetCount(boxes); i++)
        if (!boxaGetBoxGeometry(boxes, i, &x, &y, &w, &h)
            && x == b->x && y == b->y && w == b->w && h == b->h)
            return 1;
    return 0;
}

/* Light regions 2 to 8 times as wide as high, at least 40x12 px and under nine tenths of the image each way,
   each once, though several thresholds find it. */
static BOXA *light_regions(PIX *pix)
{
    PIX *grey = pixConvertTo8(pix, 0);
    BOXA *found = boxaCreate(0);
    int w = pixGetWidth(pix), h = pixGetHeight(pix);

    for (int level = 96; level <= 224; level += 32) {
        PIX *light = pixThresholdToBinary(grey, level);
        BOXA *boxes;
        pixInvert(light, light);
        boxes = pixConnComp(light, NULL, 8);
        for (int i = 0; i < boxaGetCount(boxes); i++) {
            BOX *b = boxaGetBox(boxes, i, L_CLONE);
            if (b->w >= 2 * b->h && b->w <= 8 * b->h && b->w >= 40 && b->h >= 12
                && b->w * 10 < w * 9 && b->h * 10 < h * 9 && !kept(found, b))
                boxaAddBox(found, b, L_COPY);
            boxDestroy(&b);
        }
        boxaDestroy(&boxes);
        pixDestroy(&light);
    }
    pixDestroy(&grey);
    return found;
}

int recognizer_read(PIX *pix, BOX *region, struct reading *out)
{
    struct reading r;
    BOXA *regions;
    int found;

    if (region) {
        /* Tesseract misreads letters at the crop's edge: read the region on a white border. */
        int m = region->h / 4;
        BOX *at = NULL;
        PIX *clip = pixClipRectangle(pix, region, &at);
        PIX *framed = clip ? pixAddBlackOrWhiteBorder(clip, m, m, m, m, L_GET_WHITE_VAL) : NULL;
        memset(out, 0, sizeof *out);
        found = framed && read_region(framed, NULL, out);
        if (found) {
            out->left += at->x - m;
            out->right += at->x - m;
            out->top += at->y - m;
            out->bottom += at->y - m;
        }
        boxDestroy(&at);
        pixDestroy(&framed);
        pixDestroy(&clip);
        return found;
    }
    found = read_region(pix, NULL, out);
    regions = light_regions(pix);
    for (int i = 0; i < boxaGetCount(regions); i++) {
        BOX *b = boxaGetBox(regions, i, L_CLONE);
        if (read_region(pix, b, &r) && strlen(r.text) > strlen(out->text)) {
            *out = r;
            found = 1;
        }
        boxDestroy(&b);
    }
    boxaDestroy(&regions);
    return found;
}
