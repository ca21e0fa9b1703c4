/*
 * Stand-in for PathCompactPath from the Windows library shlwapi.dll, which Mono lacks. It shortens
 * the path in place with an ellipsis in its middle, keeping the last part of the path, so that it
 * fits the width it is given; an average character width stands in for the font's metrics, as
 * there is no device context here to measure with.
 */
#include <string.h>

#define AVERAGE_CHAR_WIDTH 7

int PathCompactPath(void *hdc, char *path, int width)
{
    size_t length = strlen(path), fits = width > 0 ? (size_t)width / AVERAGE_CHAR_WIDTH : 0;
    (void)hdc;
    if (length <= fits)
        return 1;
    if (fits < 4) {
        memset(path, '.', fits);
        path[fits] = 0;
        return 1;
    }
    const char *last = path + length;
    while (last > path && last[-1] != '/' && last[-1] != '\\')
        last--;
    if (last > path)
        last--;
    size_t tail = strlen(last), head = fits - 3 > tail ? fits - 3 - tail : 0;
    if (head == 0)
        tail = fits - 3;
    memmove(path + head + 3, path + length - tail, tail + 1);
    memcpy(path + head, "...", 3);
    return 1;
}
