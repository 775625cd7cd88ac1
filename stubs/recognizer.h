/* Stand-in for the maker's plate recognizer, shared by libANPR_VS.so and libole32.so.
   Tesseract reads the text; a plate is the image's longest line of A-Z and 0-9, whether it stands
   on the image itself or on a light, plate-shaped region of it. */
#ifndef RECOGNIZER_H
#define RECOGNIZER_H

#include <allheaders.h>

struct reading {
    char text[32];                   /* letters and digits only, NUL-terminated */
    int confidence;                  /* 0 to 100 */
    int left, top, right, bottom;    /* the line's box, y counted down from the top */
};

/* (Re)starts Tesseract; 0 on success, else the recognizer stays stopped. */
int recognizer_start(void);
int recognizer_started(void);
/* Reads the plate inside region, or in the whole image and its light, plate-shaped regions when
   region is NULL: 1 if read, else 0. */
int recognizer_read(PIX *pix, BOX *region, struct reading *out);

/* Text from the callers: UTF-16 in, NUL-terminated UTF-8 out, at most size bytes. */
void utf16_to_utf8(const unsigned short *in, char *out, size_t size);

#endif
