/* Stand-in for the maker's native engine ANPR_VS.dll, loaded by Mono as libANPR_VS.so.
   It exports only what the project's code calls, with the signatures of anpr_vs_i's ANPRDLL.
   Recognition is handed to the shared recognizer (recognizer.c, over Tesseract).
   Text: Mono 6.8 marshals the ByValArray char[] fields inside structs as UTF-8, so those are
   written as UTF-8 bytes; char[] and string parameters cross as UTF-16. */
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include "recognizer.h"

#define MIN_CONFIDENCE 60   /* a reading below this is dropped unless the lane allows low confidence */

#define ANPR_VS_RESULT_SUCCESS 1
#define ANPR_VS_RESULT_FALSE 0
#define ANPR_VS_SDK_NOT_INITIALIZED -1
#define ANPR_VS_ANPR_SDK_CREATING_ERROR -2
#define ANPR_VS_ANPR_SDK_UNKNOWN_LANE_PTR -5

typedef uint16_t wchar16;

struct lane {
    int number;
    int allow_low_confidence;
    char country[10];
};

struct point { int32_t x, y; };

/* ANPR_VS_RecognationResult as Mono lays it out: 2-byte slots for each char. */
struct result {
    char plate_number[40];
    char country_short_name[20];
    char plate_type[60];
    int32_t time_zone_in_minutes;
    int32_t character_quality;
    struct point left_top, right_top, left_bottom, right_bottom;
    uint16_t utc_time[8];
};

static struct lane **lanes;
static int lane_count;
static char last_error[512];

static void convert(const char *to, const char *from, const char *in, size_t in_size, char *out, size_t out_size)
{
    iconv_t cd = iconv_open(to, from);
    char *src = (char *)in;
    iconv(cd, &src, &in_size, &out, &out_size);
    iconv_close(cd);
}

static size_t wlen(const wchar16 *s)
{
    size_t n = 0;
    while (s[n])
        n++;
    return n;
}

/* UTF-16 in, NUL-terminated UTF-8 out; libole32.so uses it too. */
void utf16_to_utf8(const wchar16 *in, char *out, size_t size)
{
    memset(out, 0, size);
    convert("UTF-8", "UTF-16LE", (const char *)in, wlen(in) * 2, out, size - 1);
}

/* UTF-8 in, NUL-terminated UTF-16 out, never past size characters. */
static int copy_utf16(const char *in, wchar16 *out, int64_t size)
{
    if (size <= 0)
        return ANPR_VS_RESULT_FALSE;
    memset(out, 0, size * 2);
    convert("UTF-16LE", "UTF-8", in, strlen(in), (char *)out, (size - 1) * 2);
    return ANPR_VS_RESULT_SUCCESS;
}

static int check_lane(struct lane *lane)
{
    if (!recognizer_started())
        return ANPR_VS_SDK_NOT_INITIALIZED;
    for (int i = 0; i < lane_count; i++)
        if (lanes[i] == lane)
            return ANPR_VS_RESULT_SUCCESS;
    return ANPR_VS_ANPR_SDK_UNKNOWN_LANE_PTR;
}

int ANPR_VS_Init(void)
{
    if (recognizer_start() != 0) {
        strcpy(last_error, "Cannot start the recognizer: check TESSDATA_PREFIX and the eng data.");
        return ANPR_VS_ANPR_SDK_CREATING_ERROR;
    }
    return ANPR_VS_RESULT_SUCCESS;
}

int ANPR_VS_GetLastErrorString(wchar16 *buffer, int64_t size)
{
    return copy_utf16(last_error, buffer, size);
}

int ANPR_VS_CreateLane(struct lane **out)
{
    if (!recognizer_started())
        return ANPR_VS_SDK_NOT_INITIALIZED;
    lanes = realloc(lanes, (lane_count + 1) * sizeof *lanes);
    lanes[lane_count] = calloc(1, sizeof **lanes);
    lanes[lane_count]->number = lane_count + 1;
    *out = lanes[lane_count++];
    return ANPR_VS_RESULT_SUCCESS;
}

int ANPR_VS_SetAllowLowConfidence(struct lane *lane, int value)
{
    int res = check_lane(lane);
    if (res == ANPR_VS_RESULT_SUCCESS)
        lane->allow_low_confidence = value;
    return res;
}

int ANPR_VS_SetCountry(struct lane *lane, const wchar16 *country)
{
    int res = check_lane(lane);
    if (res == ANPR_VS_RESULT_SUCCESS)
        utf16_to_utf8(country, lane->country, sizeof lane->country);
    return res;
}

int ANPR_VS_GetCountry(struct lane *lane, wchar16 *buffer, int size)
{
    int res = check_lane(lane);
    return res == ANPR_VS_RESULT_SUCCESS ? copy_utf16(lane->country, buffer, size) : res;
}

int ANPR_VS_GetLaneName(struct lane *lane, wchar16 *buffer, int size)
{
    char name[32];
    int res = check_lane(lane);
    if (res != ANPR_VS_RESULT_SUCCESS)
        return res;
    sprintf(name, "Lane %d", lane->number);
    return copy_utf16(name, buffer, size);
}

/* The engine's own dialog is not rebuilt: each lane's settings go to standard error. */
int ANPR_VS_ShowANPRSDKSettingsDialog(struct lane **list, int count)
{
    for (int i = 0; i < count; i++) {
        int res = check_lane(list[i]);
        if (res != ANPR_VS_RESULT_SUCCESS)
            return res;
    }
    for (int i = 0; i < count; i++)
        fprintf(stderr, "Lane %d: country \"%s\", allow low confidence %d\n",
                list[i]->number, list[i]->country, list[i]->allow_low_confidence);
    return ANPR_VS_RESULT_SUCCESS;
}

static int quality(int confidence)
{
    if (confidence >= 90)
        return 5;   /* ANPR_VS_Absolute */
    if (confidence >= 75)
        return 4;   /* ANPR_VS_Optimistic */
    return confidence >= MIN_CONFIDENCE ? 3 : 2;   /* ANPR_VS_Risky, ANPR_VS_Draft */
}

int ANPR_VS_RecognizeImage(struct lane *lane, const wchar16 *path16, struct result *rr)
{
    char path[1024];
    struct reading r;
    PIX *pix;
    int res = check_lane(lane), height, found;
    time_t now = time(NULL);
    struct tm utc, local;

    if (res != ANPR_VS_RESULT_SUCCESS)
        return res;
    utf16_to_utf8(path16, path, sizeof path);
    pix = pixRead(path);
    if (!pix) {
        snprintf(last_error, sizeof last_error, "Cannot read the image file '%s'.", path);
        return ANPR_VS_ANPR_SDK_CREATING_ERROR;
    }
    height = pixGetHeight(pix);
    found = recognizer_read(pix, NULL, &r);
    pixDestroy(&pix);
    if (!found || (r.confidence < MIN_CONFIDENCE && !lane->allow_low_confidence))
        return ANPR_VS_RESULT_FALSE;

    memset(rr, 0, sizeof *rr);
    snprintf(rr->plate_number, 20, "%s", r.text);
    memcpy(rr->country_short_name, lane->country, sizeof lane->country);
    rr->character_quality = quality(r.confidence);
    gmtime_r(&now, &utc);
    localtime_r(&now, &local);
    rr->time_zone_in_minutes = (int32_t)(local.tm_gmtoff / 60);
    rr->utc_time[0] = utc.tm_year + 1900;
    rr->utc_time[1] = utc.tm_mon + 1;
    rr->utc_time[2] = utc.tm_wday;
    rr->utc_time[3] = utc.tm_mday;
    rr->utc_time[4] = utc.tm_hour;
    rr->utc_time[5] = utc.tm_min;
    rr->utc_time[6] = utc.tm_sec;
    /* y counts up from the image's bottom */
    rr->left_top = (struct point){ r.left, height - r.top };
    rr->right_top = (struct point){ r.right, height - r.top };
    rr->left_bottom = (struct point){ r.left, height - r.bottom };
    rr->right_bottom = (struct point){ r.right, height - r.bottom };
    return ANPR_VS_RESULT_SUCCESS;
}
