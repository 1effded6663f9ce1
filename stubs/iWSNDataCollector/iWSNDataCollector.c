/*
 * iWSNDataCollector.c - a stand-in for the device library iWSNDataCollector.dll.
 *
 * This is NOT the radio driver. It opens no port and talks to no hardware. It lets the
 * utility run on a machine without radio hardware: every installed interface gets a
 * worker thread that replays readings from a text file and hands them to the program's
 * callback as if the nodes had sent them. All data comes from that file; the library
 * makes up none.
 *
 * Built as libiWSNDataCollector.so by iWSNDataCollectorNet/iWSNDataCollectorNet.csproj;
 * Mono loads it for [DllImport("iWSNDataCollector.dll")]. It exports only the functions
 * the program calls.
 *
 * Readings file: named by the environment variable IWSN_READINGS, read at each Install.
 * One reading a line:
 *
 *     APID,NodeID,FWVer,PayloadHex[,PwrStatus]
 *
 *   APID, NodeID, FWVer, PwrStatus  decimal 0..255 (PwrStatus is optional, default 0)
 *   PayloadHex                      1..48 bytes as hex digits, in wire order (the bytes
 *                                   exactly as the callback passes them in RawData)
 *   Blank lines and lines starting with '#' are ignored; malformed lines are ignored
 *   with a warning on stderr. Lines whose APID,NodeID is not in the interface's node
 *   table are ignored by that interface (an iWSN-200E interface uses APID 1).
 *
 * Replay: at Install and then once every PollingDelay ms (1000 when 0) the worker runs a
 * cycle that sends each node with lines its next line (in file order, wrapping around
 * after the node's last line). A node with no line is dead: IsNodeOnline reports it dead
 * at once, and it is reported once through the callback with ErrCode 10 after its
 * LifeTimeDef ms. Without a readable file every node is dead.
 */

#define _POSIX_C_SOURCE 200809L

#include <ctype.h>
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define MAX_TOTAL_INTERFACE_NUM 500
#define MAX_PAYLOAD 48
#define MAX_CMD 63
#define RESET_WAIT_MS 2000
#define PERF_RING 256
#define DEFAULT_POLLING_MS 1000

/* Return codes (names as in the wrapper). */
#define PH_INTERFACE_TYPE_ERR 4
#define PH_INTERFACE_IS_USING 5
#define PH_INTERFACE_IS_FULL 6
#define PH_CREATE_THREAD_FAIL 20
#define PH_INTERFACE_ID_OUT_OF_RANGE 21
#define TXRX_INTERFACE_ID_OUT_OF_RANGE 1001
#define TXRX_CMD_LEN_OUT_OF_RANGE 1002
#define TXRX_INTERFACE_NOT_INIT 1007
#define TXRX_REPLY_NOT_RESPONSE_YET 1035
#define TXRX_NO_NODE_IS_FOUND 1040
#define TXRX_NODE_IS_DEAD_OR_OFFLINE 1042

/* Callback ErrCode values and the command code of a duty reading. */
#define CB_NORMAL_DUTY_DATA 0
#define CB_SLAVE_IS_DEAD 10
#define CMD_DUTY_DATA 0x12

/* Fixed values for the fields the file does not carry. */
#define DUTY_CYCLE 0
#define RSSI 200

typedef struct
{
    uint8_t APID, NID, ModelType, ExtType, RFCh, GID, NAction;
    uint32_t LifeTimeDef;
} SlaveInfo; /* 12 bytes, LifeTimeDef at offset 8 */

typedef void (*UserCallback)(uint16_t ErrCode, uint16_t InterfaceID, uint8_t APID,
    uint8_t NodeID, uint8_t CmdCode, uint8_t RxSN, uint8_t FWVer, uint8_t ModelNo,
    uint8_t ExtNo, uint8_t DutyCycle, uint8_t DataBlockOffset, uint8_t PwrStatus,
    uint8_t RSSI_, uint8_t PayloadLen, const uint8_t *RawData);

typedef struct
{
    uint8_t apid, nid, fwver, pwr, len;
    uint8_t data[MAX_PAYLOAD];
} Reading;

enum { NODE_WAITING, NODE_ONLINE, NODE_DEAD };

typedef struct
{
    SlaveInfo info;
    int state;
    int first, count, cur;  /* the node's readings: rd[first .. first+count-1] */
    int dead_sent;
    uint8_t rxsn;
    uint8_t cmd[MAX_CMD];
    uint8_t cmdlen;         /* 0: no command pending */
} Node;

typedef struct
{
    uint16_t id;
    uint32_t polling_ms;
    UserCallback cb;
    int nnodes;
    Node *nodes;
    Reading *rd;
    int installed, polling, supplement;

    pthread_t thread;
    pthread_cond_t cond;    /* wakes the worker on stop, and Reset when the worker ends */
    int stop, done, orphaned;

    uint64_t last_cycle;    /* ms; 0: no cycle yet */
    uint32_t max, min, nper;
    double sum;
    uint64_t ring[PERF_RING];
    int nring;
} Iface;

/* One lock for the slot table and all per-interface state. */
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static Iface *g_if[MAX_TOTAL_INTERFACE_NUM];
static int g_ntp_hosts;
static const uint8_t g_no_data[1];

static uint64_t now_ms(void)
{
    struct timespec ts;

    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint64_t)ts.tv_sec * 1000 + (uint64_t)ts.tv_nsec / 1000000;
}

static void wait_until(pthread_cond_t *cond, uint64_t ms)
{
    struct timespec ts;

    ts.tv_sec = (time_t)(ms / 1000);
    ts.tv_nsec = (long)(ms % 1000) * 1000000;
    pthread_cond_timedwait(cond, &g_lock, &ts);
}

/* Caller holds g_lock. */
static Iface *find_iface(uint16_t id)
{
    return id < MAX_TOTAL_INTERFACE_NUM ? g_if[id] : NULL;
}

static Node *find_node(Iface *f, uint8_t apid, uint8_t nid)
{
    int i;

    for (i = 0; i < f->nnodes; i++)
    {
        if (f->nodes[i].info.APID == apid && f->nodes[i].info.NID == nid)
        {
            return &f->nodes[i];
        }
    }
    return NULL;
}

static void free_iface(Iface *f)
{
    pthread_cond_destroy(&f->cond);
    free(f->nodes);
    free(f->rd);
    free(f);
}

/* ---- readings file ---------------------------------------------------------------- */

static char *trim(char *s)
{
    char *e;

    while (isspace((unsigned char)*s))
    {
        s++;
    }
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
    {
        *--e = '\0';
    }
    return s;
}

static int parse_byte(char *s, uint8_t *out)
{
    char *end;
    unsigned long v;

    s = trim(s);
    if (!isdigit((unsigned char)*s))
    {
        return -1;
    }
    errno = 0;
    v = strtoul(s, &end, 10);
    if (*end != '\0' || errno != 0 || v > 255)
    {
        return -1;
    }
    *out = (uint8_t)v;
    return 0;
}

static int hex_digit(char c)
{
    if (c >= '0' && c <= '9')
    {
        return c - '0';
    }
    if (c >= 'a' && c <= 'f')
    {
        return c - 'a' + 10;
    }
    if (c >= 'A' && c <= 'F')
    {
        return c - 'A' + 10;
    }
    return -1;
}

static int parse_hex(char *s, Reading *r)
{
    size_t n, i;
    int hi, lo;

    s = trim(s);
    n = strlen(s);
    if (n == 0 || n % 2 != 0 || n / 2 > MAX_PAYLOAD)
    {
        return -1;
    }
    for (i = 0; i < n / 2; i++)
    {
        hi = hex_digit(s[2 * i]);
        lo = hex_digit(s[2 * i + 1]);
        if (hi < 0 || lo < 0)
        {
            return -1;
        }
        r->data[i] = (uint8_t)(hi * 16 + lo);
    }
    r->len = (uint8_t)(n / 2);
    return 0;
}

static int parse_line(char *line, Reading *r)
{
    char *field[5];
    int n = 0;
    char *p = line;

    field[n++] = p;
    while ((p = strchr(p, ',')) != NULL)
    {
        if (n == 5)
        {
            return -1;
        }
        *p++ = '\0';
        field[n++] = p;
    }
    if (n < 4)
    {
        return -1;
    }
    r->pwr = 0;
    if (parse_byte(field[0], &r->apid) != 0 || parse_byte(field[1], &r->nid) != 0
        || parse_byte(field[2], &r->fwver) != 0 || parse_hex(field[3], r) != 0
        || (n == 5 && parse_byte(field[4], &r->pwr) != 0))
    {
        return -1;
    }
    return 0;
}

/* Reads every valid line of the file; returns NULL (and *count 0) when there is none. */
static Reading *load_readings(int *count)
{
    const char *path = getenv("IWSN_READINGS");
    FILE *fp;
    char line[1024];
    char *s;
    Reading *rd = NULL, *tmp;
    Reading r;
    int n = 0, cap = 0, lineno = 0, bad = 0, badline = 0, c;
    size_t len;

    *count = 0;
    if (path == NULL || *path == '\0')
    {
        return NULL;
    }
    fp = fopen(path, "r");
    if (fp == NULL)
    {
        fprintf(stderr, "iWSNDataCollector stand-in: cannot read IWSN_READINGS file %s\n", path);
        return NULL;
    }
    while (fgets(line, sizeof line, fp) != NULL)
    {
        lineno++;
        len = strlen(line);
        if (len == sizeof line - 1 && line[len - 1] != '\n')
        {
            while ((c = fgetc(fp)) != EOF && c != '\n')
            {
            }
            if (bad++ == 0)
            {
                badline = lineno;
            }
            continue;
        }
        s = trim(line);
        if (*s == '\0' || *s == '#')
        {
            continue;
        }
        if (parse_line(s, &r) != 0)
        {
            if (bad++ == 0)
            {
                badline = lineno;
            }
            continue;
        }
        if (n == cap)
        {
            cap = cap ? cap * 2 : 64;
            tmp = realloc(rd, (size_t)cap * sizeof *rd);
            if (tmp == NULL)
            {
                break;
            }
            rd = tmp;
        }
        rd[n++] = r;
    }
    fclose(fp);
    if (bad > 0)
    {
        fprintf(stderr, "iWSNDataCollector stand-in: %s: %d line(s) ignored, the first at line %d"
            " (expected APID,NodeID,FWVer,PayloadHex[,PwrStatus])\n", path, bad, badline);
    }
    *count = n;
    return rd;
}

/* ---- worker ----------------------------------------------------------------------- */

/* Caller holds g_lock. */
static void note_cycle(Iface *f, uint64_t t)
{
    uint32_t period;

    if (f->last_cycle != 0)
    {
        period = (uint32_t)(t - f->last_cycle);
        if (f->nper == 0 || period > f->max)
        {
            f->max = period;
        }
        if (f->nper == 0 || period < f->min)
        {
            f->min = period;
        }
        f->sum += period;
        f->nper++;
    }
    f->last_cycle = t;
    f->ring[f->nring % PERF_RING] = t;
    f->nring++;
}

/*
 * Runs with g_lock held and drops it only around a callback. The stop flag is checked
 * under the lock right before each callback, so none starts once Reset has set it.
 */
static void *worker(void *arg)
{
    Iface *f = arg;
    Node *n;
    Reading r;
    uint64_t t0, t, next, wake, due;
    int i, orphaned;
    uint8_t sn;

    pthread_mutex_lock(&g_lock);
    t0 = now_ms();
    next = t0;
    while (!f->stop)
    {
        t = now_ms();
        if (t >= next)
        {
            note_cycle(f, t);
            for (i = 0; i < f->nnodes && !f->stop; i++)
            {
                n = &f->nodes[i];
                if (n->count == 0)
                {
                    continue;
                }
                r = f->rd[n->first + n->cur];
                n->cur = (n->cur + 1) % n->count;
                sn = n->rxsn++;
                n->state = NODE_ONLINE;
                if (f->cb != NULL)
                {
                    pthread_mutex_unlock(&g_lock);
                    f->cb(CB_NORMAL_DUTY_DATA, f->id, n->info.APID, n->info.NID, CMD_DUTY_DATA,
                        sn, r.fwver, n->info.ModelType, n->info.ExtType, DUTY_CYCLE, 0, r.pwr,
                        RSSI, r.len, r.data);
                    pthread_mutex_lock(&g_lock);
                }
            }
            next += f->polling_ms;
            t = now_ms();
            if (next < t)
            {
                next = t;
            }
        }

        wake = next;
        for (i = 0; i < f->nnodes && !f->stop; i++)
        {
            n = &f->nodes[i];
            if (n->count != 0 || n->dead_sent)
            {
                continue;
            }
            due = t0 + n->info.LifeTimeDef;
            if (now_ms() < due)
            {
                if (due < wake)
                {
                    wake = due;
                }
                continue;
            }
            n->dead_sent = 1;
            if (f->cb != NULL)
            {
                pthread_mutex_unlock(&g_lock);
                f->cb(CB_SLAVE_IS_DEAD, f->id, n->info.APID, n->info.NID, 0, 0, 0,
                    n->info.ModelType, n->info.ExtType, 0, 0, 0, 0, 0, g_no_data);
                pthread_mutex_lock(&g_lock);
            }
        }

        if (!f->stop)
        {
            wait_until(&f->cond, wake);
        }
    }
    f->done = 1;
    pthread_cond_broadcast(&f->cond);
    orphaned = f->orphaned;
    pthread_mutex_unlock(&g_lock);
    if (orphaned)
    {
        free_iface(f);
    }
    return NULL;
}

/* ---- exports: logging, NTP -------------------------------------------------------- */

void iWSNDC_EventDllLogEnable(int32_t IsEnable)
{
    (void)IsEnable;
}

void iWSNDC_OtherDllLogEnable(int32_t IsEnable)
{
    (void)IsEnable;
}

static int16_t known_or(uint16_t IfID, int16_t err)
{
    int16_t ret;

    pthread_mutex_lock(&g_lock);
    ret = find_iface(IfID) != NULL ? 0 : err;
    pthread_mutex_unlock(&g_lock);
    return ret;
}

int16_t iWSNDC_PhDllLogEnable(uint16_t IfID, int32_t IsEnable)
{
    (void)IsEnable;
    return known_or(IfID, PH_INTERFACE_ID_OUT_OF_RANGE);
}

int16_t iWSNDC_TxRxDllLogEnable(uint16_t IfID, int32_t IsEnable)
{
    (void)IsEnable;
    return known_or(IfID, TXRX_INTERFACE_ID_OUT_OF_RANGE);
}

int16_t iWSNDC_NTPEnable(char **Host, uint8_t HostNum, uint32_t CaliTimeDuty)
{
    (void)Host;
    (void)CaliTimeDuty;
    pthread_mutex_lock(&g_lock);
    g_ntp_hosts = HostNum;
    pthread_mutex_unlock(&g_lock);
    return 0;
}

void iWSNDC_NTPDisable(void)
{
    pthread_mutex_lock(&g_lock);
    g_ntp_hosts = 0;
    pthread_mutex_unlock(&g_lock);
}

/* ---- exports: Init, Install, Reset ------------------------------------------------ */

int16_t iWSNDC_Init(uint16_t InterfaceType, uint16_t *CommParas, uint16_t *IfID,
    uint16_t NodeNum, SlaveInfo *NodeInfo, uint32_t MBTimeout, uint32_t TCPTimeout,
    uint32_t PollingDelay, UserCallback cb)
{
    Iface *f;
    pthread_condattr_t attr;
    int i, slot = -1;

    (void)CommParas;
    (void)MBTimeout;
    (void)TCPTimeout;
    if (InterfaceType < 1 || InterfaceType > 3)
    {
        return PH_INTERFACE_TYPE_ERR;
    }
    f = calloc(1, sizeof *f);
    if (f == NULL)
    {
        return PH_INTERFACE_IS_FULL;
    }
    f->nodes = calloc(NodeNum ? NodeNum : 1, sizeof *f->nodes);
    if (f->nodes == NULL)
    {
        free(f);
        return PH_INTERFACE_IS_FULL;
    }
    f->nnodes = NodeNum;
    for (i = 0; i < NodeNum; i++)
    {
        f->nodes[i].info = NodeInfo[i];
    }
    f->cb = cb;
    f->polling_ms = PollingDelay ? PollingDelay : DEFAULT_POLLING_MS;
    f->max = UINT32_MAX;
    f->min = UINT32_MAX;
    pthread_condattr_init(&attr);
    pthread_condattr_setclock(&attr, CLOCK_MONOTONIC);
    pthread_cond_init(&f->cond, &attr);
    pthread_condattr_destroy(&attr);

    pthread_mutex_lock(&g_lock);
    for (i = 0; i < MAX_TOTAL_INTERFACE_NUM && slot < 0; i++)
    {
        if (g_if[i] == NULL)
        {
            slot = i;
        }
    }
    if (slot >= 0)
    {
        f->id = (uint16_t)slot;
        g_if[slot] = f;
        *IfID = (uint16_t)slot;
    }
    pthread_mutex_unlock(&g_lock);
    if (slot < 0)
    {
        free_iface(f);
        return PH_INTERFACE_IS_FULL;
    }
    return 0;
}

int16_t iWSNDC_Install(uint16_t IfID)
{
    Reading *all, *rd;
    Iface *f;
    Node *n;
    int nall, i, pos;
    int16_t ret = 0;

    all = load_readings(&nall);
    rd = malloc((size_t)(nall ? nall : 1) * sizeof *rd);

    pthread_mutex_lock(&g_lock);
    f = find_iface(IfID);
    if (f == NULL)
    {
        ret = PH_INTERFACE_ID_OUT_OF_RANGE;
    }
    else if (f->installed)
    {
        ret = PH_INTERFACE_IS_USING;
    }
    else if (rd == NULL)
    {
        ret = PH_CREATE_THREAD_FAIL;
    }
    if (ret != 0)
    {
        pthread_mutex_unlock(&g_lock);
        free(all);
        free(rd);
        return ret;
    }

    /* Keep this interface's lines, grouped by node, in file order within a node. */
    for (i = 0; i < nall; i++)
    {
        n = find_node(f, all[i].apid, all[i].nid);
        if (n != NULL)
        {
            n->count++;
        }
    }
    pos = 0;
    for (i = 0; i < f->nnodes; i++)
    {
        n = &f->nodes[i];
        n->first = pos;
        pos += n->count;
        n->count = 0;
        n->cur = 0;
        n->state = NODE_WAITING;
    }
    for (i = 0; i < nall; i++)
    {
        n = find_node(f, all[i].apid, all[i].nid);
        if (n != NULL)
        {
            rd[n->first + n->count++] = all[i];
        }
    }
    free(all);
    for (i = 0; i < f->nnodes; i++)
    {
        if (f->nodes[i].count == 0)
        {
            f->nodes[i].state = NODE_DEAD;
        }
    }
    f->rd = rd;

    if (pthread_create(&f->thread, NULL, worker, f) != 0)
    {
        f->rd = NULL;
        free(rd);
        pthread_mutex_unlock(&g_lock);
        return PH_CREATE_THREAD_FAIL;
    }
    f->installed = 1;
    pthread_mutex_unlock(&g_lock);
    return 0;
}

int16_t iWSNDC_Reset(uint16_t IfID)
{
    Iface *f;
    uint64_t deadline;

    pthread_mutex_lock(&g_lock);
    f = find_iface(IfID);
    if (f == NULL)
    {
        pthread_mutex_unlock(&g_lock);
        return PH_INTERFACE_ID_OUT_OF_RANGE;
    }
    g_if[IfID] = NULL;
    if (!f->installed)
    {
        pthread_mutex_unlock(&g_lock);
        free_iface(f);
        return 0;
    }
    f->stop = 1;
    pthread_cond_broadcast(&f->cond);
    if (!pthread_equal(f->thread, pthread_self()))
    {
        /* Bounded: a callback may be blocked on the thread that called Reset. */
        deadline = now_ms() + RESET_WAIT_MS;
        while (!f->done && now_ms() < deadline)
        {
            wait_until(&f->cond, deadline);
        }
    }
    if (f->done)
    {
        pthread_mutex_unlock(&g_lock);
        pthread_join(f->thread, NULL);
        free_iface(f);
    }
    else
    {
        /* The worker sees stop when its callback returns, sends nothing more, frees f. */
        f->orphaned = 1;
        pthread_detach(f->thread);
        pthread_mutex_unlock(&g_lock);
    }
    return 0;
}

/* ---- exports: time calibration ---------------------------------------------------- */

int16_t iWSNDC_AutoCaliTimeToAPEnable(uint16_t IfID, uint32_t TimeCaliDuty)
{
    (void)TimeCaliDuty;
    return known_or(IfID, PH_INTERFACE_ID_OUT_OF_RANGE);
}

int16_t iWSNDC_SetAllAPTimeCaliRegister(uint16_t IfID, uint8_t *APID, uint8_t SyncMode,
    uint8_t TimeUnit, uint8_t TimeValue)
{
    Iface *f;
    int16_t ret = 0;

    (void)SyncMode;
    (void)TimeUnit;
    (void)TimeValue;
    pthread_mutex_lock(&g_lock);
    f = find_iface(IfID);
    *APID = (f != NULL && f->nnodes > 0) ? f->nodes[0].info.APID : 0;
    if (f == NULL)
    {
        ret = PH_INTERFACE_ID_OUT_OF_RANGE;
    }
    pthread_mutex_unlock(&g_lock);
    return ret;
}

/* ---- exports: polling, supplement ------------------------------------------------- */

static int16_t set_flag(uint16_t IfID, int supplement)
{
    Iface *f;
    int16_t ret = 0;

    pthread_mutex_lock(&g_lock);
    f = find_iface(IfID);
    if (f == NULL)
    {
        ret = TXRX_INTERFACE_ID_OUT_OF_RANGE;
    }
    else if (!f->installed)
    {
        ret = TXRX_INTERFACE_NOT_INIT;
    }
    else if (supplement)
    {
        f->supplement = 1;
    }
    else
    {
        f->polling = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return ret;
}

int16_t iWSNDC_PollingDataEnable(uint16_t IfID)
{
    return set_flag(IfID, 0);
}

int16_t iWSNDC_SupplementEnable(uint16_t IfID)
{
    return set_flag(IfID, 1);
}

/* ---- exports: diagnosis and performance ------------------------------------------- */

int16_t iWSNDC_IsNodeOnline(uint16_t IfID, uint8_t APID, uint8_t NodeID)
{
    Iface *f;
    Node *n;
    int16_t ret;

    pthread_mutex_lock(&g_lock);
    f = find_iface(IfID);
    n = f != NULL ? find_node(f, APID, NodeID) : NULL;
    if (f == NULL)
    {
        ret = TXRX_INTERFACE_ID_OUT_OF_RANGE;
    }
    else if (n == NULL)
    {
        ret = TXRX_NO_NODE_IS_FOUND;
    }
    else if (n->state == NODE_ONLINE)
    {
        ret = 0;
    }
    else if (n->state == NODE_DEAD)
    {
        ret = TXRX_NODE_IS_DEAD_OR_OFFLINE;
    }
    else
    {
        ret = TXRX_REPLY_NOT_RESPONSE_YET;
    }
    pthread_mutex_unlock(&g_lock);
    return ret;
}

int16_t iWSNDC_PhGetPerformance(uint16_t IfID, uint32_t *Max, uint32_t *Min, float *Avg,
    uint32_t *CntInSec)
{
    Iface *f;
    uint64_t t;
    uint32_t cnt = 0;
    int i, last;

    pthread_mutex_lock(&g_lock);
    f = find_iface(IfID);
    if (f == NULL)
    {
        pthread_mutex_unlock(&g_lock);
        return PH_INTERFACE_ID_OUT_OF_RANGE;
    }
    *Max = f->max;
    *Min = f->min;
    *Avg = f->nper ? (float)(f->sum / f->nper) : 0.0f;
    t = now_ms();
    last = f->nring < PERF_RING ? f->nring : PERF_RING;
    for (i = 0; i < last; i++)
    {
        if (t - f->ring[i] < 1000)
        {
            cnt++;
        }
    }
    *CntInSec = cnt;
    pthread_mutex_unlock(&g_lock);
    return 0;
}

/* ---- exports: commands (CmdData[0] is the NodeID) --------------------------------- */

int16_t iWSNDC_SendCmdToNode(uint16_t IfID, uint8_t APID, uint8_t *CmdData, uint8_t CmdLen,
    int32_t IsSendDirectly, int32_t IsWaitReply)
{
    Iface *f;
    Node *n = NULL;
    int16_t ret = 0;

    (void)IsSendDirectly;
    (void)IsWaitReply;
    pthread_mutex_lock(&g_lock);
    f = find_iface(IfID);
    if (f != NULL && CmdLen >= 1 && CmdLen <= MAX_CMD)
    {
        n = find_node(f, APID, CmdData[0]);
    }
    if (f == NULL)
    {
        ret = TXRX_INTERFACE_ID_OUT_OF_RANGE;
    }
    else if (CmdLen < 1 || CmdLen > MAX_CMD)
    {
        ret = TXRX_CMD_LEN_OUT_OF_RANGE;
    }
    else if (n == NULL)
    {
        ret = TXRX_NO_NODE_IS_FOUND;
    }
    else
    {
        memcpy(n->cmd, CmdData, CmdLen);
        n->cmdlen = CmdLen;
    }
    pthread_mutex_unlock(&g_lock);
    return ret;
}

int16_t iWSNDC_GetCmdReply(uint16_t IfID, uint8_t APID, uint8_t *CmdData, uint8_t *CmdLen)
{
    Iface *f;
    Node *n;
    int16_t ret = 0;

    pthread_mutex_lock(&g_lock);
    *CmdLen = 0;
    f = find_iface(IfID);
    n = f != NULL ? find_node(f, APID, CmdData[0]) : NULL;
    if (f == NULL)
    {
        ret = TXRX_INTERFACE_ID_OUT_OF_RANGE;
    }
    else if (n == NULL)
    {
        ret = TXRX_NO_NODE_IS_FOUND;
    }
    else if (n->cmdlen == 0)
    {
        ret = TXRX_REPLY_NOT_RESPONSE_YET;
    }
    else
    {
        /* The stand-in's "device" acknowledges a command by echoing it. */
        memcpy(CmdData, n->cmd, n->cmdlen);
        *CmdLen = n->cmdlen;
        n->cmdlen = 0;
    }
    pthread_mutex_unlock(&g_lock);
    return ret;
}
