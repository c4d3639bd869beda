/*
 * Stand-in for Windows' user32.dll on systems without it (Mono looks for libuser32.so beside the .exe).
 * Only the hotkey table that KeyboardHook uses: RegisterHotKey records a hotkey and refuses one whose
 * modifiers and key are already taken; UnregisterHotKey frees it. No key presses are delivered here:
 * a WM_HOTKEY posted to the hook's window drives the program's hotkey path.
 */
#include <stdint.h>
#include <stdlib.h>

struct hotkey {
    void *hwnd;
    int id;
    unsigned int modifiers, key;
    struct hotkey *next;
};

static struct hotkey *table;

int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, unsigned int key)
{
    struct hotkey *h;
    for (h = table; h; h = h->next)
        if (h->modifiers == modifiers && h->key == key)
            return 0;
    h = malloc(sizeof *h);
    if (!h)
        return 0;
    h->hwnd = hwnd;
    h->id = id;
    h->modifiers = modifiers;
    h->key = key;
    h->next = table;
    table = h;
    return 1;
}

int UnregisterHotKey(void *hwnd, int id)
{
    struct hotkey **p, *h;
    for (p = &table; (h = *p); p = &h->next)
        if (h->hwnd == hwnd && h->id == id) {
            *p = h->next;
            free(h);
            return 1;
        }
    return 0;
}
