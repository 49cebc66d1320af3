/*
 * Stand-in for the Win32 comm functions of kernel32.dll that ComIO.ComPort calls, over POSIX
 * ttys, for running on Linux under Mono. Not the real kernel32.
 *
 * Port names: "\\.\COMn" or "COMn" open "$KERNEL32_COM_DIR/COMn" (the environment variable names
 * a folder holding COMn device nodes or symlinks to them, e.g. COM1 -> /dev/pts/3); when
 * KERNEL32_COM_DIR is unset, COMn opens /dev/ttyS<n-1>.
 *
 * All overlapped I/O completes before the call returns (TRUE, count in ov->InternalHigh, ov->hEvent
 * signalled), so nothing is ever written to the caller's memory afterwards.
 *
 * Build: gcc -shared -fPIC -O2 -pthread -o libkernel32.so kernel32.c
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <sys/file.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

typedef uint32_t DWORD;

typedef struct {
    DWORD DCBlength, BaudRate, flags;            /* flags bit0 fBinary, bit1 fParity */
    uint16_t wReserved, XonLim, XoffLim;
    uint8_t ByteSize, Parity, StopBits;
    int8_t XonChar, XoffChar, ErrorChar, EofChar, EvtChar;
    uint16_t wReserved1;
} DCB;
typedef struct {
    DWORD ReadIntervalTimeout, ReadTotalTimeoutMultiplier, ReadTotalTimeoutConstant;
    DWORD WriteTotalTimeoutMultiplier, WriteTotalTimeoutConstant;
} COMMTIMEOUTS;
typedef struct { DWORD flags, cbInQue, cbOutQue; } COMSTAT;
typedef struct { uintptr_t Internal, InternalHigh; DWORD Offset, OffsetHigh; void *hEvent; } OVERLAPPED;

_Static_assert(sizeof(DCB) == 28, "DCB layout");
_Static_assert(sizeof(COMMTIMEOUTS) == 20, "COMMTIMEOUTS layout");
_Static_assert(sizeof(COMSTAT) == 12, "COMSTAT layout");
_Static_assert(sizeof(OVERLAPPED) == 32, "OVERLAPPED layout");

#define INVALID_HANDLE ((void *)(intptr_t)-1)
#define MAXDWORD 0xFFFFFFFFu
#define INFINITE 0xFFFFFFFFu
#define WAIT_TIMEOUT 0x102u
#define WAIT_FAILED 0xFFFFFFFFu
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_TOO_MANY_OPEN_FILES 4
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_NOT_ENOUGH_MEMORY 8
#define ERROR_GEN_FAILURE 31
#define ERROR_INVALID_PARAMETER 87
#define EV_RXCHAR 1u
#define PURGE_TXABORT 1u
#define PURGE_RXABORT 2u
#define PURGE_TXCLEAR 4u
#define PURGE_RXCLEAR 8u
#define WAITCOMM_MS 500   /* longest a WaitCommEvent blocks */
#define SLICE_MS 10       /* re-check period of all blocking loops */
#ifndef CMSPAR
#define CMSPAR 010000000000
#endif

enum { K_PORT = 1, K_EVENT = 2 };

struct obj {
    uintptr_t id;          /* the handle value */
    int kind, refs, closed;
    pthread_cond_t cv;     /* signalled on any state change; waited on with mu */
    int manual, signalled; /* event */
    int fd;                /* port */
    DCB dcb;
    COMMTIMEOUTS to;
    DWORD mask;
    unsigned wake;         /* bumped by SetCommMask/purge abort/CloseHandle to end WaitCommEvent */
    int rx_seen;           /* input queue count already reported as EV_RXCHAR */
};

#define MAXH 4096
static struct obj *tab[MAXH];
static uintptr_t next_id = 0x10000;   /* handle ids only grow, so a stale handle stays invalid */
static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static __thread DWORD last_error;

static int fail(DWORD e) { last_error = e; return 0; }

static int64_t now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (int64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

/* Waits on o->cv for at most ms; mu must be held. Spurious/EINTR returns are fine: callers loop. */
static void cv_wait_ms(struct obj *o, int64_t ms)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    ts.tv_sec += ms / 1000;
    ts.tv_nsec += (ms % 1000) * 1000000;
    if (ts.tv_nsec >= 1000000000) { ts.tv_sec++; ts.tv_nsec -= 1000000000; }
    pthread_cond_timedwait(&o->cv, &mu, &ts);
}

static int find(void *h)   /* mu held */
{
    for (int i = 0; i < MAXH; i++)
        if (tab[i] && tab[i]->id == (uintptr_t)h) return i;
    return -1;
}

/* Looks a handle up and takes a reference; kind 0 accepts both kinds. */
static struct obj *get(void *h, int kind)
{
    struct obj *o = NULL;
    pthread_mutex_lock(&mu);
    int i = find(h);
    if (i >= 0 && (kind == 0 || tab[i]->kind == kind)) { o = tab[i]; o->refs++; }
    pthread_mutex_unlock(&mu);
    if (!o) last_error = ERROR_INVALID_HANDLE;
    return o;
}

static void destroy(struct obj *o)
{
    if (o->kind == K_PORT) close(o->fd);
    pthread_cond_destroy(&o->cv);
    free(o);
}

static void put(struct obj *o)
{
    pthread_mutex_lock(&mu);
    int last = --o->refs == 0;
    pthread_mutex_unlock(&mu);
    if (last) destroy(o);
}

static int is_closed(struct obj *o) { return __atomic_load_n(&o->closed, __ATOMIC_ACQUIRE); }

static struct obj *new_obj(int kind)
{
    struct obj *o = calloc(1, sizeof *o);
    if (!o) return NULL;
    pthread_condattr_t ca;
    pthread_condattr_init(&ca);
    pthread_condattr_setclock(&ca, CLOCK_MONOTONIC);
    pthread_cond_init(&o->cv, &ca);
    pthread_condattr_destroy(&ca);
    o->kind = kind;
    o->refs = 1;   /* the table's reference */
    o->fd = -1;
    return o;
}

/* Puts o in the table and returns its handle, or NULL when the table is full. */
static void *insert(struct obj *o)
{
    void *h = NULL;
    pthread_mutex_lock(&mu);
    for (int i = 0; i < MAXH; i++)
        if (!tab[i]) {
            o->id = next_id;
            next_id += 16;
            tab[i] = o;
            h = (void *)o->id;
            break;
        }
    pthread_mutex_unlock(&mu);
    return h;
}

static void set_event(void *h)
{
    pthread_mutex_lock(&mu);
    int i = find(h);
    if (i >= 0 && tab[i]->kind == K_EVENT) {
        tab[i]->signalled = 1;
        pthread_cond_broadcast(&tab[i]->cv);
    }
    pthread_mutex_unlock(&mu);
}

/* Finishes a call the way a completed overlapped operation looks on Win32. */
static int complete(DWORD n, DWORD *pn, OVERLAPPED *ov)
{
    if (pn) *pn = n;
    if (ov) {
        ov->Internal = 0;
        ov->InternalHigh = n;
        if (ov->hEvent) set_event(ov->hEvent);
    }
    return 1;
}

static void wake_port(struct obj *o)   /* mu held */
{
    o->wake++;
    pthread_cond_broadcast(&o->cv);
}

static int queue_len(int fd, unsigned long req)
{
    int n = 0;
    return ioctl(fd, req, &n) == 0 && n > 0 ? n : 0;
}

/* poll() on one fd; returns revents, 0 on timeout or EINTR (callers loop), -1 on error. */
static int poll1(int fd, short ev, int64_t ms)
{
    struct pollfd p = { fd, ev, 0 };
    int r = poll(&p, 1, (int)ms);
    if (r < 0) return errno == EINTR ? 0 : -1;
    return r ? p.revents : 0;
}

static const struct { DWORD baud; speed_t sp; } speeds[] = {
    {50, B50}, {75, B75}, {110, B110}, {134, B134}, {150, B150}, {200, B200}, {300, B300},
    {600, B600}, {1200, B1200}, {1800, B1800}, {2400, B2400}, {4800, B4800}, {9600, B9600},
    {19200, B19200}, {38400, B38400}, {57600, B57600}, {115200, B115200}, {230400, B230400},
    {460800, B460800}, {500000, B500000}, {576000, B576000}, {921600, B921600},
    {1000000, B1000000}, {1152000, B1152000}, {1500000, B1500000}, {2000000, B2000000},
    {2500000, B2500000}, {3000000, B3000000}, {3500000, B3500000}, {4000000, B4000000},
};
#define NSPEEDS (sizeof speeds / sizeof speeds[0])

/* ---- handles, errors ---------------------------------------------------------------------- */

DWORD GetLastError(void) { return last_error; }

void *CreateFileA(const char *name, DWORD access, int share, int sa, int disposition, int flags,
                  int templ)
{
    (void)access; (void)sa; (void)disposition; (void)flags; (void)templ;
    char path[4096], *end;
    const char *p = name ? name : "";
    if (!strncmp(p, "\\\\.\\", 4)) p += 4;
    if (strncasecmp(p, "COM", 3) || p[3] < '0' || p[3] > '9') { fail(ERROR_FILE_NOT_FOUND); return INVALID_HANDLE; }
    unsigned long n = strtoul(p + 3, &end, 10);
    if (*end || n < 1 || n > 255) { fail(ERROR_FILE_NOT_FOUND); return INVALID_HANDLE; }
    const char *dir = getenv("KERNEL32_COM_DIR");
    if (dir && *dir) snprintf(path, sizeof path, "%s/COM%lu", dir, n);
    else snprintf(path, sizeof path, "/dev/ttyS%lu", n - 1);

    int fd = open(path, O_RDWR | O_NOCTTY | O_NONBLOCK | O_CLOEXEC);
    if (fd < 0) {
        fail(errno == EACCES || errno == EPERM || errno == EBUSY ? ERROR_ACCESS_DENIED : ERROR_FILE_NOT_FOUND);
        return INVALID_HANDLE;
    }
    /* Exclusive open: flock, since root ignores TIOCEXCL. */
    if (share == 0 && flock(fd, LOCK_EX | LOCK_NB) < 0 && errno == EWOULDBLOCK) {
        close(fd);
        fail(ERROR_ACCESS_DENIED);
        return INVALID_HANDLE;
    }
    struct termios t;
    if (tcgetattr(fd, &t) < 0) {   /* not a tty */
        close(fd);
        fail(ERROR_FILE_NOT_FOUND);
        return INVALID_HANDLE;
    }
    cfmakeraw(&t);
    t.c_cflag |= CLOCAL | CREAD;
    t.c_cc[VMIN] = 0;
    t.c_cc[VTIME] = 0;
    tcsetattr(fd, TCSANOW, &t);
    tcflush(fd, TCIOFLUSH);

    struct obj *o = new_obj(K_PORT);
    if (!o) { close(fd); fail(ERROR_NOT_ENOUGH_MEMORY); return INVALID_HANDLE; }
    o->fd = fd;
    o->dcb.DCBlength = sizeof(DCB);
    o->dcb.BaudRate = 9600;
    for (size_t i = 0; i < NSPEEDS; i++)
        if (speeds[i].sp == cfgetospeed(&t)) o->dcb.BaudRate = speeds[i].baud;
    o->dcb.flags = 1;
    o->dcb.ByteSize = 8;
    o->dcb.XonChar = 0x11;
    o->dcb.XoffChar = 0x13;
    void *h = insert(o);
    if (!h) { destroy(o); fail(ERROR_TOO_MANY_OPEN_FILES); return INVALID_HANDLE; }
    last_error = 0;
    return h;
}

int CloseHandle(void *h)
{
    pthread_mutex_lock(&mu);
    int i = find(h);
    if (i < 0) { pthread_mutex_unlock(&mu); return fail(ERROR_INVALID_HANDLE); }
    struct obj *o = tab[i];
    tab[i] = NULL;
    __atomic_store_n(&o->closed, 1, __ATOMIC_RELEASE);
    wake_port(o);                     /* also wakes WaitForSingleObject on an event */
    int last = --o->refs == 0;
    /* Release the lock now even if another thread still holds the fd for a moment. */
    if (o->kind == K_PORT) flock(o->fd, LOCK_UN);
    pthread_mutex_unlock(&mu);
    if (last) destroy(o);             /* otherwise the last put() closes the fd */
    return 1;
}

/* ---- settings ----------------------------------------------------------------------------- */

int BuildCommDCBA(const char *def, DCB *dcb)
{
    char buf[64], *tok[5], *end;
    int n = 0;
    if (!def || !dcb || strlen(def) >= sizeof buf) return fail(ERROR_INVALID_PARAMETER);
    strcpy(buf, def);
    /* strtok_r would merge empty fields, so split by hand. */
    tok[n++] = buf;
    for (char *c = buf; *c; c++)
        if (*c == ',') { if (n == 5) return fail(ERROR_INVALID_PARAMETER); *c = 0; tok[n++] = c + 1; }
    if (n != 4) return fail(ERROR_INVALID_PARAMETER);
    for (int i = 0; i < n; i++) {     /* trim spaces */
        while (*tok[i] == ' ') tok[i]++;
        for (char *e = tok[i] + strlen(tok[i]); e > tok[i] && e[-1] == ' '; ) *--e = 0;
    }
    if (*tok[0] < '0' || *tok[0] > '9') return fail(ERROR_INVALID_PARAMETER);
    unsigned long baud = strtoul(tok[0], &end, 10);
    if (*end || baud == 0 || baud > 0xFFFFFFFFul) return fail(ERROR_INVALID_PARAMETER);
    const char *par = strchr("nNoOeEmMsS", tok[1][0]);
    if (!tok[1][0] || tok[1][1] || !par) return fail(ERROR_INVALID_PARAMETER);
    if (tok[2][0] < '5' || tok[2][0] > '8' || tok[2][1]) return fail(ERROR_INVALID_PARAMETER);
    int stop = !strcmp(tok[3], "1") ? 0 : !strcmp(tok[3], "1.5") ? 1 : !strcmp(tok[3], "2") ? 2 : -1;
    if (stop < 0) return fail(ERROR_INVALID_PARAMETER);
    dcb->BaudRate = (DWORD)baud;
    dcb->Parity = (uint8_t)((par - "nNoOeEmMsS") / 2);
    dcb->ByteSize = (uint8_t)(tok[2][0] - '0');
    dcb->StopBits = (uint8_t)stop;
    dcb->flags |= 1;                  /* fBinary */
    return 1;
}

int GetCommState(void *h, DCB *dcb)
{
    struct obj *o = get(h, K_PORT);
    if (!o) return 0;
    if (dcb) { pthread_mutex_lock(&mu); *dcb = o->dcb; pthread_mutex_unlock(&mu); }
    put(o);
    return dcb ? 1 : fail(ERROR_INVALID_PARAMETER);
}

int SetCommState(void *h, DCB *dcb)
{
    static const tcflag_t csize[] = { CS5, CS6, CS7, CS8 };
    static const tcflag_t parity[] = { 0, PARENB | PARODD, PARENB, PARENB | PARODD | CMSPAR, PARENB | CMSPAR };
    struct obj *o = get(h, K_PORT);
    if (!o) return 0;
    size_t s = 0;
    while (dcb && s < NSPEEDS && speeds[s].baud != dcb->BaudRate) s++;
    if (!dcb || s == NSPEEDS || dcb->ByteSize < 5 || dcb->ByteSize > 8 || dcb->Parity > 4 || dcb->StopBits > 2) {
        put(o);
        return fail(ERROR_INVALID_PARAMETER);
    }
    struct termios t;
    if (tcgetattr(o->fd, &t) == 0) {  /* a pty ignores some of this, e.g. PARENB: not an error */
        cfsetispeed(&t, speeds[s].sp);
        cfsetospeed(&t, speeds[s].sp);
        t.c_cflag &= ~(tcflag_t)(CSIZE | PARENB | PARODD | CMSPAR | CSTOPB);
        t.c_cflag |= csize[dcb->ByteSize - 5] | parity[dcb->Parity] | (dcb->StopBits ? CSTOPB : 0);
        tcsetattr(o->fd, TCSANOW, &t);
    }
    pthread_mutex_lock(&mu);
    o->dcb = *dcb;                    /* GetCommState returns this shadow copy */
    pthread_mutex_unlock(&mu);
    put(o);
    return 1;
}

int GetCommTimeouts(void *h, COMMTIMEOUTS *to)
{
    struct obj *o = get(h, K_PORT);
    if (!o) return 0;
    if (to) { pthread_mutex_lock(&mu); *to = o->to; pthread_mutex_unlock(&mu); }
    put(o);
    return to ? 1 : fail(ERROR_INVALID_PARAMETER);
}

int SetCommTimeouts(void *h, COMMTIMEOUTS *to)
{
    struct obj *o = get(h, K_PORT);
    if (!o) return 0;
    if (to) { pthread_mutex_lock(&mu); o->to = *to; pthread_mutex_unlock(&mu); }
    put(o);
    return to ? 1 : fail(ERROR_INVALID_PARAMETER);
}

int SetupComm(void *h, DWORD inq, DWORD outq)
{
    (void)inq; (void)outq;
    struct obj *o = get(h, K_PORT);
    if (!o) return 0;
    put(o);
    return 1;
}

/* ---- status, control ---------------------------------------------------------------------- */

int ClearCommError(void *h, DWORD *errors, COMSTAT *stat)
{
    struct obj *o = get(h, K_PORT);
    if (!o) return 0;
    if (errors) *errors = 0;
    if (stat) {
        stat->flags = 0;
        stat->cbInQue = (DWORD)queue_len(o->fd, FIONREAD);
        stat->cbOutQue = (DWORD)queue_len(o->fd, TIOCOUTQ);
    }
    put(o);
    return 1;
}

int ClearCommBreak(void *h)
{
    struct obj *o = get(h, K_PORT);
    if (!o) return 0;
    ioctl(o->fd, TIOCCBRK);
    put(o);
    return 1;
}

int GetCommModemStatus(void *h, DWORD *stat)
{
    struct obj *o = get(h, K_PORT);
    if (!o) return 0;
    int m = 0;
    DWORD s = 0xB0;                   /* CTS|DSR|RLSD when there are no modem lines (pty) */
    if (ioctl(o->fd, TIOCMGET, &m) == 0)
        s = (m & TIOCM_CTS ? 0x10 : 0) | (m & TIOCM_DSR ? 0x20 : 0) | (m & TIOCM_RNG ? 0x40 : 0) |
            (m & TIOCM_CAR ? 0x80 : 0);
    if (stat) *stat = s;
    put(o);
    return 1;
}

int SetCommMask(void *h, DWORD mask)
{
    struct obj *o = get(h, K_PORT);
    if (!o) return 0;
    pthread_mutex_lock(&mu);
    o->mask = mask;
    wake_port(o);
    pthread_mutex_unlock(&mu);
    put(o);
    return 1;
}

int GetCommMask(void *h, DWORD *mask)
{
    struct obj *o = get(h, K_PORT);
    if (!o) return 0;
    pthread_mutex_lock(&mu);
    if (mask) *mask = o->mask;
    pthread_mutex_unlock(&mu);
    put(o);
    return 1;
}

int PurgeComm(void *h, DWORD flags)
{
    struct obj *o = get(h, K_PORT);
    if (!o) return 0;
    if (flags & PURGE_RXCLEAR) tcflush(o->fd, TCIFLUSH);
    if (flags & PURGE_TXCLEAR) tcflush(o->fd, TCOFLUSH);
    pthread_mutex_lock(&mu);
    if (flags & PURGE_RXCLEAR) o->rx_seen = 0;
    if (flags & (PURGE_TXABORT | PURGE_RXABORT)) wake_port(o);
    pthread_mutex_unlock(&mu);
    put(o);
    return 1;
}

int FlushFileBuffers(void *h)
{
    struct obj *o = get(h, K_PORT);
    if (!o) return 0;
    while (tcdrain(o->fd) < 0 && errno == EINTR && !is_closed(o)) {}
    put(o);
    return 1;
}

/* ---- I/O ---------------------------------------------------------------------------------- */

int ReadFile(void *h, void *buf, DWORD n, DWORD *nread, OVERLAPPED *ov)
{
    struct obj *o = get(h, K_PORT);
    if (!o) return 0;
    pthread_mutex_lock(&mu);
    COMMTIMEOUTS to = o->to;
    pthread_mutex_unlock(&mu);
    int at_once = to.ReadIntervalTimeout == MAXDWORD && !to.ReadTotalTimeoutMultiplier &&
                  !to.ReadTotalTimeoutConstant;
    int64_t total = (int64_t)to.ReadTotalTimeoutMultiplier * n + to.ReadTotalTimeoutConstant;
    int64_t interval = to.ReadIntervalTimeout == MAXDWORD ? 0 : to.ReadIntervalTimeout;
    int64_t start = now_ms(), last_byte = start;
    DWORD got = 0;
    int err = 0;
    while (got < n && !is_closed(o)) {
        ssize_t r = read(o->fd, (char *)buf + got, n - got);
        if (r > 0) { got += (DWORD)r; last_byte = now_ms(); continue; }
        if (r < 0 && errno == EINTR) continue;
        if (r < 0 && errno != EAGAIN) { err = 1; break; }
        if (at_once) break;
        int64_t wait = SLICE_MS * 10, t = now_ms();
        if (total) {
            if (start + total - t <= 0) break;
            if (start + total - t < wait) wait = start + total - t;
        }
        if (interval && got) {
            if (last_byte + interval - t <= 0) break;
            if (last_byte + interval - t < wait) wait = last_byte + interval - t;
        }
        int ev = poll1(o->fd, POLLIN, wait);
        if (ev < 0 || (ev & (POLLERR | POLLNVAL)) || ((ev & POLLHUP) && !(ev & POLLIN))) { err = 1; break; }
    }
    pthread_mutex_lock(&mu);          /* what was read no longer counts as reported input */
    o->rx_seen = o->rx_seen > (int)got ? o->rx_seen - (int)got : 0;
    pthread_mutex_unlock(&mu);
    put(o);
    if (err && !got) return fail(ERROR_GEN_FAILURE);
    return complete(got, nread, ov);
}

int WriteFile(void *h, void *buf, DWORD n, DWORD *nwritten, OVERLAPPED *ov)
{
    struct obj *o = get(h, K_PORT);
    if (!o) return 0;
    DWORD done = 0;
    while (done < n && !is_closed(o)) {
        ssize_t r = write(o->fd, (const char *)buf + done, n - done);
        if (r > 0) { done += (DWORD)r; continue; }
        if (r < 0 && errno == EINTR) continue;
        if (r < 0 && errno != EAGAIN) { put(o); return fail(ERROR_GEN_FAILURE); }
        if (poll1(o->fd, POLLOUT, SLICE_MS * 10) < 0) { put(o); return fail(ERROR_GEN_FAILURE); }
    }
    put(o);
    return complete(done, nwritten, ov);
}

int GetOverlappedResult(void *h, OVERLAPPED *ov, DWORD *n, int wait)
{
    (void)h; (void)wait;
    if (!ov) return fail(ERROR_INVALID_PARAMETER);
    if (n) *n = (DWORD)ov->InternalHigh;
    return 1;
}

/* Returns EV_RXCHAR once the input queue has grown past what was last reported, or 0 after
 * WAITCOMM_MS or when SetCommMask, a purge abort or CloseHandle intervenes. */
int WaitCommEvent(void *h, DWORD *mask, OVERLAPPED *ov)
{
    struct obj *o = get(h, K_PORT);
    if (!o) return 0;
    DWORD ev = 0;
    int64_t deadline = now_ms() + WAITCOMM_MS;
    pthread_mutex_lock(&mu);
    unsigned wake = o->wake;
    while (!o->closed && o->wake == wake) {
        if (o->mask & EV_RXCHAR) {
            int q = queue_len(o->fd, FIONREAD);
            if (q > o->rx_seen) { o->rx_seen = q; ev = EV_RXCHAR; break; }
            o->rx_seen = q;           /* a read took some: remember the lower count */
        }
        int64_t left = deadline - now_ms();
        if (left <= 0) break;
        cv_wait_ms(o, left < SLICE_MS ? left : SLICE_MS);
    }
    pthread_mutex_unlock(&mu);
    put(o);
    if (mask) *mask = ev;
    return complete(0, NULL, ov);
}

/* ---- events ------------------------------------------------------------------------------- */

void *CreateEventA(void *sa, int manual, int initial, const char *name)
{
    (void)sa; (void)name;
    struct obj *o = new_obj(K_EVENT);
    if (!o) { fail(ERROR_NOT_ENOUGH_MEMORY); return NULL; }
    o->manual = manual != 0;
    o->signalled = initial != 0;
    void *h = insert(o);
    if (!h) { destroy(o); fail(ERROR_TOO_MANY_OPEN_FILES); }
    return h;
}

int ResetEvent(void *h)
{
    struct obj *o = get(h, K_EVENT);
    if (!o) return 0;
    pthread_mutex_lock(&mu);
    o->signalled = 0;
    pthread_mutex_unlock(&mu);
    put(o);
    return 1;
}

DWORD WaitForSingleObject(void *h, DWORD ms)
{
    struct obj *o = get(h, 0);
    if (!o) return WAIT_FAILED;
    DWORD r = 0;
    int64_t deadline = now_ms() + ms;
    pthread_mutex_lock(&mu);
    while (o->kind == K_EVENT) {      /* a port handle counts as signalled */
        if (o->signalled) { if (!o->manual) o->signalled = 0; break; }
        if (o->closed) { r = WAIT_FAILED; last_error = ERROR_INVALID_HANDLE; break; }
        int64_t left = ms == INFINITE ? 1000 : deadline - now_ms();
        if (left <= 0) { r = WAIT_TIMEOUT; break; }
        cv_wait_ms(o, left);
    }
    pthread_mutex_unlock(&mu);
    put(o);
    return r;
}
