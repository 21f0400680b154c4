/* Stand-in for Windows' user32.dll, built as libuser32.so beside the programs so that
   both FormMain classes start under Mono. It answers the four calls they make plainly:
   SetClassLong/GetClassLong keep a small table per (hwnd, index); SendMessage does
   nothing and returns 0; ReleaseCapture returns 1 (true). */
#include <pthread.h>

#define SLOTS 64
static struct { void *hwnd; int index; int value; int used; } table[SLOTS];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static int find(void *hwnd, int index, int add)
{
    int i, freeslot = -1;
    for (i = 0; i < SLOTS; i++) {
        if (table[i].used && table[i].hwnd == hwnd && table[i].index == index) return i;
        if (!table[i].used && freeslot < 0) freeslot = i;
    }
    if (!add) return -1;
    if (freeslot < 0) freeslot = (int)((unsigned long)hwnd % SLOTS); /* full: reuse a slot */
    table[freeslot].hwnd = hwnd;
    table[freeslot].index = index;
    table[freeslot].value = 0;
    table[freeslot].used = 1;
    return freeslot;
}

int GetClassLong(void *hwnd, int index)
{
    int i, v = 0;
    pthread_mutex_lock(&lock);
    i = find(hwnd, index, 0);
    if (i >= 0) v = table[i].value;
    pthread_mutex_unlock(&lock);
    return v;
}

int SetClassLong(void *hwnd, int index, int value)
{
    int i, old;
    pthread_mutex_lock(&lock);
    i = find(hwnd, index, 1);
    old = table[i].value;
    table[i].value = value;
    pthread_mutex_unlock(&lock);
    return old;
}

int SendMessage(void *hwnd, int msg, int wparam, int lparam)
{
    (void)hwnd; (void)msg; (void)wparam; (void)lparam;
    return 0;
}

int ReleaseCapture(void)
{
    return 1;
}
