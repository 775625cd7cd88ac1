/* Stand-in for the maker's plate recognizer: hands the reading to Tesseract. */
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

int recognizer_read(PIX *pix, BOX *region, struct reading *out)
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
