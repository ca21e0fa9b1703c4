/*
 * Stand-in for the native conversion library MXF2DPXAPI.dll, which cannot be had here.
 * It exports the two functions that Sony.mxf2dpx.MXF2DPXApi declares and does their work by
 * running ffprobe and ffmpeg: ffmpeg decodes the chosen frames to 16-bit RGB, and this file
 * writes each of them as a DPX file (SMPTE 268M header, 8, 10 or 16 bits), or has ffmpeg
 * write the frames into one MXF file. Strings arrive as UTF-16, as the structs marshal them.
 */
#include <errno.h>
#include <fcntl.h>
#include <signal.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <uchar.h>
#include <unistd.h>

typedef struct {
    const char16_t *folder;
    const char16_t *baseName;
    char delimiter;
    int32_t ordinal;
    int32_t timecode;
    int32_t digits;
} DPXFilenameExt;

typedef struct {
    int32_t metadataType, imageEndianess, range;
    int16_t bpp;
    int32_t transferCharacteristic, colorimetric, orientation, reelSelection, reelLocation;
    const char16_t *manualReel;
} MXF2DPXControlExt;

typedef int (*ProgressFn)(int64_t framesDone, int64_t framesTotal);
typedef void (*ErrorFn)(int32_t errorCode, const char16_t *message);

enum { ERR_CLIP = 1, ERR_DESTINATION = 2, ERR_EXISTS = 3, ERR_CONVERT = 4, ERR_PARAMETER = 5 };

static char *to_utf8(const char16_t *s)
{
    size_t n = 0, o = 0;
    while (s && s[n]) n++;
    char *r = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) r[o++] = c;
        else if (c < 0x800) { r[o++] = 0xC0 | c >> 6; r[o++] = 0x80 | (c & 63); }
        else if (c < 0x10000) { r[o++] = 0xE0 | c >> 12; r[o++] = 0x80 | (c >> 6 & 63); r[o++] = 0x80 | (c & 63); }
        else { r[o++] = 0xF0 | c >> 18; r[o++] = 0x80 | (c >> 12 & 63); r[o++] = 0x80 | (c >> 6 & 63); r[o++] = 0x80 | (c & 63); }
    }
    r[o] = 0;
    return r;
}

static void report(ErrorFn error, int code, const char *fmt, ...)
{
    char msg[1024];
    char16_t wide[1024];
    size_t o = 0;
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(msg, sizeof msg, fmt, ap);
    va_end(ap);
    for (const unsigned char *p = (const unsigned char *)msg; *p && o < 1022; p++) {
        uint32_t c = *p;
        if (c >= 0xF0) { c = (c & 7) << 18 | (p[1] & 63) << 12 | (p[2] & 63) << 6 | (p[3] & 63); p += 3; }
        else if (c >= 0xE0) { c = (c & 15) << 12 | (p[1] & 63) << 6 | (p[2] & 63); p += 2; }
        else if (c >= 0xC0) { c = (c & 31) << 6 | (p[1] & 63); p += 1; }
        if (c >= 0x10000) { wide[o++] = 0xD800 + ((c - 0x10000) >> 10); c = 0xDC00 + ((c - 0x10000) & 0x3FF); }
        wide[o++] = c;
    }
    wide[o] = 0;
    if (error) error(code, wide);
}

/* A child process whose standard output this side reads; its standard error goes to a file. */
typedef struct { pid_t pid; FILE *out; char errPath[64]; } Child;

static int start(Child *c, char *const argv[])
{
    int fds[2];
    strcpy(c->errPath, "/tmp/mxf2dpxapi-XXXXXX");
    int errFd = mkstemp(c->errPath);
    if (errFd < 0 || pipe(fds) != 0) return -1;
    c->pid = fork();
    if (c->pid == 0) {
        dup2(fds[1], 1);
        dup2(errFd, 2);
        close(fds[0]);
        execvp(argv[0], argv);
        _exit(127);
    }
    close(fds[1]);
    close(errFd);
    c->out = fdopen(fds[0], "r");
    return c->pid > 0 ? 0 : -1;
}

/* Waits for the child; returns 0 when it succeeded, else reports its last error line. */
static int finish(Child *c, int cancelled, ErrorFn error)
{
    int status = 0;
    char rest[4096];
    if (cancelled) kill(c->pid, SIGTERM);
    while (!cancelled && fread(rest, 1, sizeof rest, c->out) > 0)
        ;
    fclose(c->out);
    waitpid(c->pid, &status, 0);
    int failed = !cancelled && !(WIFEXITED(status) && WEXITSTATUS(status) == 0);
    if (failed) {
        char line[512], last[512] = "ffmpeg failed";
        FILE *f = fopen(c->errPath, "r");
        while (f && fgets(line, sizeof line, f))
            if (line[0] != '\n') { strcpy(last, line); last[strcspn(last, "\n")] = 0; }
        if (f) fclose(f);
        report(error, ERR_CONVERT, "%s", last);
    }
    unlink(c->errPath);
    return failed ? -1 : 0;
}

/* Reads one line of stream entries (such as "width,height") of the clip's first video stream. */
static int probe(const char *clip, const char *entries, char *line, size_t size, ErrorFn error)
{
    char show[64];
    Child c;
    snprintf(show, sizeof show, "stream=%s", entries);
    char *argv[] = { "ffprobe", "-v", "error", "-select_streams", "v:0", "-show_entries", show,
                     "-of", "csv=p=0", (char *)clip, NULL };
    if (start(&c, argv) != 0) { report(error, ERR_CONVERT, "cannot run ffprobe"); return -1; }
    if (!fgets(line, size, c.out)) line[0] = 0;
    if (finish(&c, 0, error) != 0) return -1;
    if (!line[0]) { report(error, ERR_CLIP, "%s has no video stream", clip); return -1; }
    return 0;
}

static int check_source(const char *clip, const char *folder, ErrorFn error)
{
    struct stat st;
    if (access(clip, R_OK) != 0) {
        report(error, ERR_CLIP, "cannot read %s: %s", clip, strerror(errno));
        return -1;
    }
    if (stat(folder, &st) != 0 || !S_ISDIR(st.st_mode)) {
        report(error, ERR_DESTINATION, "the folder %s does not exist", folder);
        return -1;
    }
    return 0;
}

static void put32(unsigned char *p, uint32_t v, int big)
{
    for (int i = 0; i < 4; i++) p[big ? i : 3 - i] = v >> (24 - 8 * i);
}

static void put16(unsigned char *p, uint16_t v, int big)
{
    p[big ? 0 : 1] = v >> 8;
    p[big ? 1 : 0] = v & 255;
}

static void header(unsigned char *h, const char *name, int w, int hgt, uint32_t stride,
                   const MXF2DPXControlExt *ctl, uint32_t low, uint32_t high)
{
    int big = ctl->imageEndianess == 0;
    static const int reelField[3][2] = { { 160, 100 }, { 1556, 32 }, { 1976, 76 } };
    memset(h, 0, 2048);
    memcpy(h, big ? "SDPX" : "XPDS", 4);
    put32(h + 4, 2048, big);
    memcpy(h + 8, "V1.0", 4);
    put32(h + 16, 2048 + stride * hgt, big);
    put32(h + 20, 1, big);
    put32(h + 24, 1664, big);
    put32(h + 28, 384, big);
    strncpy((char *)h + 36, name, 99);
    put32(h + 660, 0xFFFFFFFF, big);
    put16(h + 768, ctl->orientation, big);
    put16(h + 770, 1, big);
    put32(h + 772, w, big);
    put32(h + 776, hgt, big);
    put32(h + 784, low, big);
    put32(h + 792, high, big);
    h[800] = 50; /* RGB */
    h[801] = ctl->transferCharacteristic;
    h[802] = ctl->colorimetric;
    h[803] = ctl->bpp;
    put16(h + 804, ctl->bpp == 10 ? 1 : 0, big);
    put32(h + 808, 2048, big);
    put32(h + 812, stride - (ctl->bpp == 10 ? (uint32_t)w * 4 : (uint32_t)w * 3 * ctl->bpp / 8), big);
    if (ctl->reelSelection == 1 && ctl->reelLocation >= 0 && ctl->reelLocation <= 2 && ctl->manualReel) {
        char *reel = to_utf8(ctl->manualReel);
        strncpy((char *)h + reelField[ctl->reelLocation][0], reel, reelField[ctl->reelLocation][1] - 1);
        free(reel);
    }
}

void MXF2DPXConvertMXF(const char16_t *mxfPath, DPXFilenameExt *dpxFilename, int overwrite,
                       MXF2DPXControlExt *ctl, int64_t inFrame, int64_t outFrame,
                       ProgressFn progress, ErrorFn error)
{
    char *clip = to_utf8(mxfPath), *folder = to_utf8(dpxFilename->folder), *base = to_utf8(dpxFilename->baseName);
    int64_t total = outFrame - inFrame + 1, done = 0;
    int bpp = ctl->bpp, big = ctl->imageEndianess == 0, w, hgt, cancelled = 0;
    char line[256], **names = NULL;
    unsigned char *rgb = NULL, *out = NULL;
    Child c;

    if (check_source(clip, folder, error) != 0) goto end;
    if (bpp != 8 && bpp != 10 && bpp != 16) { report(error, ERR_PARAMETER, "bit depth %d is not 8, 10 or 16", bpp); goto end; }
    if (total < 1) { report(error, ERR_PARAMETER, "frame %lld comes after frame %lld", (long long)inFrame, (long long)outFrame); goto end; }
    names = calloc(total, sizeof *names);
    for (int64_t i = 0; i < total; i++) {
        size_t size = strlen(folder) + strlen(base) + 40;
        names[i] = malloc(size);
        snprintf(names[i], size, "%s/%s%.*s%0*lld.DPX", folder, base, base[0] ? 1 : 0, &dpxFilename->delimiter,
                 dpxFilename->digits, (long long)(dpxFilename->ordinal + i));
        if (!overwrite && access(names[i], F_OK) == 0) {
            report(error, ERR_EXISTS, "%s already exists", names[i]);
            goto end;
        }
    }
    if (probe(clip, "width,height", line, sizeof line, error) != 0) goto end;
    if (sscanf(line, "%d,%d", &w, &hgt) != 2) { report(error, ERR_CLIP, "%s has no picture size", clip); goto end; }

    /* HEAD_TO_FULL and HEAD_TO_HEAD read the clip as head-room video; HEAD_TO_HEAD writes head-room codes. */
    int headIn = ctl->range != 2, headOut = ctl->range == 1;
    uint32_t max = (1u << bpp) - 1, low = headOut ? 16u << (bpp - 8) : 0, high = headOut ? 235u << (bpp - 8) : max;
    uint32_t stride = bpp == 10 ? w * 4 : ((uint32_t)w * 3 * bpp + 31) / 32 * 4;
    char filter[256];
    snprintf(filter, sizeof filter, "trim=start_frame=%lld:end_frame=%lld%s%s,scale=in_range=%s:out_range=pc",
             (long long)inFrame, (long long)outFrame + 1, ctl->orientation & 1 ? ",hflip" : "",
             ctl->orientation & 2 ? ",vflip" : "", headIn ? "tv" : "pc");
    char *argv[] = { "ffmpeg", "-nostdin", "-v", "error", "-i", clip, "-map", "0:v:0", "-vf", filter,
                     "-f", "rawvideo", "-pix_fmt", "rgb48le", "-", NULL };
    if (start(&c, argv) != 0) { report(error, ERR_CONVERT, "cannot run ffmpeg"); goto end; }
    rgb = malloc((size_t)w * hgt * 6);
    out = malloc(2048 + (size_t)stride * hgt);
    while (done < total && fread(rgb, (size_t)w * hgt * 6, 1, c.out) == 1) {
        const char *leaf = strrchr(names[done], '/') + 1;
        header(out, leaf, w, hgt, stride, ctl, low, high);
        for (int y = 0; y < hgt; y++) {
            unsigned char *row = out + 2048 + (size_t)y * stride;
            memset(row, 0, stride);
            for (int x = 0; x < w; x++) {
                uint32_t v[3];
                for (int k = 0; k < 3; k++) {
                    const unsigned char *s = rgb + ((size_t)y * w + x) * 6 + k * 2;
                    v[k] = low + ((uint64_t)(s[0] | s[1] << 8) * (high - low) + 32767) / 65535;
                }
                if (bpp == 10) put32(row + x * 4, v[0] << 22 | v[1] << 12 | v[2] << 2, big);
                else for (int k = 0; k < 3; k++) {
                    if (bpp == 8) row[x * 3 + k] = v[k];
                    else put16(row + (x * 3 + k) * 2, v[k], big);
                }
            }
        }
        FILE *f = fopen(names[done], "wb");
        if (!f || fwrite(out, 2048 + (size_t)stride * hgt, 1, f) != 1) {
            report(error, ERR_DESTINATION, "cannot write %s: %s", names[done], strerror(errno));
            if (f) fclose(f);
            cancelled = 1;
            break;
        }
        fclose(f);
        done++;
        if (progress && !progress(done, total)) { cancelled = 1; break; }
    }
    finish(&c, cancelled, error);
end:
    for (int64_t i = 0; names && i < total; i++) free(names[i]);
    free(names); free(rgb); free(out); free(clip); free(folder); free(base);
}

void MXF2MXFConvertMXF(const char16_t *mxfPath, const char16_t *outPath, int overwrite,
                       MXF2DPXControlExt *ctl, int64_t inFrame, int64_t outFrame,
                       ProgressFn progress, ErrorFn error)
{
    char *clip = to_utf8(mxfPath), *dest = to_utf8(outPath), *folder = strdup(dest), *slash = strrchr(folder, '/');
    int64_t total = outFrame - inFrame + 1, frame;
    int num, den, cancelled = 0;
    char line[256];
    Child c;
    (void)ctl;

    if (slash) *slash = 0; else strcpy(folder, ".");
    if (check_source(clip, slash && !folder[0] ? "/" : folder, error) != 0) goto end;
    if (total < 1) { report(error, ERR_PARAMETER, "frame %lld comes after frame %lld", (long long)inFrame, (long long)outFrame); goto end; }
    if (!overwrite && access(dest, F_OK) == 0) { report(error, ERR_EXISTS, "%s already exists", dest); goto end; }
    if (probe(clip, "r_frame_rate", line, sizeof line, error) != 0) goto end;
    if (sscanf(line, "%d/%d", &num, &den) != 2 || num <= 0 || den <= 0) { report(error, ERR_CLIP, "%s has no frame rate", clip); goto end; }

    char video[128], audio[128];
    snprintf(video, sizeof video, "trim=start_frame=%lld:end_frame=%lld,setpts=PTS-STARTPTS", (long long)inFrame, (long long)outFrame + 1);
    snprintf(audio, sizeof audio, "atrim=start=%.6f:end=%.6f,asetpts=PTS-STARTPTS",
             (double)inFrame * den / num, (double)(outFrame + 1) * den / num);
    char *argv[] = { "ffmpeg", "-nostdin", "-v", "error", "-y", "-i", clip, "-map", "0:v:0", "-map", "0:a?",
                     "-vf", video, "-af", audio, "-c:v", "mpeg2video", "-q:v", "2", "-c:a", "pcm_s16le",
                     "-ar", "48000", "-f", "mxf", "-progress", "pipe:1", "-stats_period", "0.1", dest, NULL };
    if (start(&c, argv) != 0) { report(error, ERR_CONVERT, "cannot run ffmpeg"); goto end; }
    while (fgets(line, sizeof line, c.out)) {
        if (sscanf(line, "frame=%lld", (long long *)&frame) == 1 && frame > 0 && progress && !progress(frame, total)) {
            cancelled = 1;
            break;
        }
    }
    finish(&c, cancelled, error);
    if (cancelled) unlink(dest);
end:
    free(clip); free(dest); free(folder);
}
