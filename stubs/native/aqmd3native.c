/*
 * Stand-in for the digitizer and its native driver, the library behind the entry points of
 * NativeMethods (Calvaza.AqMD3.Bridge). Neither the instrument nor its driver can be had here, so this file
 * simulates one instrument per session: it keeps an attribute store keyed by repeated
 * capability and attribute id, the instance names of each repeated capability, acquisition
 * state, register and memory spaces, named calibration values and step parameters, and the
 * files that Save calls write and Load calls read. Sample data is synthesized from the
 * configured record size, records, sample rate, range and offset; errors come back as negative
 * status codes with a message that ThrowIfFailed hands on.
 */
#include <ctype.h>
#include <math.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define EXPORT __attribute__((visibility("default")))

enum { OK = 0, E_SESSION = -1, E_VALUE = -2, E_SUPPORT = -3, E_FILE = -4, E_TIME = -5, E_STATE = -6, E_NAME = -7 };
enum { IDLE = 0, WAITING = 1, COMPLETE = 2 };
enum { PAD = 16, FIRST = 8 }; /* padding points per record in a fetch buffer; where the record starts */

typedef struct { void *session; } api_t;
typedef struct { int value; } attr_id_t;
typedef struct { char *data; long long length; } bstring_t;
typedef struct { int status; } error_t_;
typedef struct { void *items; long long count; long long capacity; } tvector_t;
typedef struct { tvector_t items; api_t *session; } transaction_t;
typedef struct { short i, q; } cs16_t;

/* ---------------------------------------------------------------- errors */

static __thread int last_status;
static __thread char last_message[512];

static void clear_error(void) { last_status = OK; last_message[0] = 0; }

static int fail(int status, const char *format, ...)
{
    va_list args;
    va_start(args, format);
    vsnprintf(last_message, sizeof last_message, format, args);
    va_end(args);
    last_status = status;
    return status;
}

/* ---------------------------------------------------------------- key/value store */

typedef struct {
    char type;      /* 'r' real, 'i' int32, 'l' int64, 'b' bool, 's' string, 'a' array */
    char elem;      /* array element type: 'h' int16, 'i' int32, 'r' real */
    double r;
    long long i;
    char *s;
    double *a;
    long long n;
} value_t;

typedef struct { char *key; value_t v; } entry_t;
typedef struct { entry_t *e; size_t cap, count; } map_t;

static uint64_t hash(const char *key)
{
    uint64_t h = 1469598103934665603ULL;
    while (*key) { h ^= (unsigned char)*key++; h *= 1099511628211ULL; }
    return h;
}

static void value_free(value_t *v) { free(v->s); free(v->a); memset(v, 0, sizeof *v); }

static value_t *map_find(map_t *m, const char *key)
{
    if (!m->cap) return NULL;
    for (size_t k = hash(key) & (m->cap - 1);; k = (k + 1) & (m->cap - 1)) {
        if (!m->e[k].key) return NULL;
        if (!strcmp(m->e[k].key, key)) return &m->e[k].v;
    }
}

static value_t *map_put(map_t *m, const char *key)
{
    value_t *found = map_find(m, key);
    if (found) { value_free(found); return found; }
    if (2 * (m->count + 1) > m->cap) {
        map_t grown = { calloc(m->cap ? 2 * m->cap : 64, sizeof(entry_t)), m->cap ? 2 * m->cap : 64, 0 };
        for (size_t k = 0; k < m->cap; k++)
            if (m->e[k].key) { *map_put(&grown, m->e[k].key) = m->e[k].v; free(m->e[k].key); }
        free(m->e);
        *m = grown;
    }
    size_t k = hash(key) & (m->cap - 1);
    while (m->e[k].key) k = (k + 1) & (m->cap - 1);
    m->e[k].key = strdup(key);
    m->count++;
    return &m->e[k].v;
}

static void map_clear(map_t *m)
{
    for (size_t k = 0; k < m->cap; k++)
        if (m->e[k].key) { free(m->e[k].key); value_free(&m->e[k].v); }
    free(m->e);
    memset(m, 0, sizeof *m);
}

/* ---------------------------------------------------------------- models and sessions */

typedef struct {
    const char *name;
    int family;             /* 0 SummitFamily, 1 ResortFamily */
    int channels, bits, ddc_cores, streams, logic_devices;
    double max_rate;
    long long memory;       /* samples per channel */
    long long min_record;
    const char *options;
} model_t;

static const model_t models[] = {
    { "U5303A", 0, 2, 12, 2, 3, 2, 1.6e9, 256LL << 20, 1, "CH2,M02,INT,DDC" },
    { "U5309A", 0, 8, 8, 0, 0, 2, 1.0e9, 64LL << 20, 1, "CH8,M01" },
    { "U5310A", 0, 2, 10, 0, 0, 2, 3.2e9, 512LL << 20, 1, "CH2,M02,INT" },
    { "SA220P", 1, 2, 12, 0, 0, 1, 2.0e9, 512LL << 20, 16, "CH2,M02,SR2" },
    { "SA240P", 1, 4, 12, 0, 0, 1, 2.0e9, 1024LL << 20, 16, "CH4,M04,SR2" },
    { "SA220E", 1, 2, 12, 0, 0, 1, 1.0e9, 256LL << 20, 16, "CH2,M01,SR1" },
    { "SA230P", 1, 2, 12, 0, 0, 1, 1.0e9, 512LL << 20, 16, "CH2,M02,SR1" },
};

typedef struct {
    api_t inherent, digitizer, fdk;
    int initialized, simulate;
    const model_t *model;
    char resource[256];
    map_t attrs;                    /* "<repcap>|<id>" */
    map_t values;                   /* registers, memory, calibration values, images, ... */
    int state, calibrated, datalock, overflow, fetched, segmenting, processing;
    long long acquired, acquisitions, processing_since;
    long long records, record_size;
    double rate, delay, holdoff, trigger_time, cal_temperature;
    double host_base;               /* the host time at which the time stamp counter restarted */
    int clock_pending;
} session_t;

static double host_now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec * 1e-9;
}

static double instrument_time(session_t *s) { return host_now() - s->host_base; }

static session_t *session_of(void *api)
{
    session_t *s = api ? ((api_t *)api)->session : NULL;
    clear_error();
    if (!s || !s->initialized) fail(E_SESSION, "The session is not open.");
    return s;
}

#define SESSION(api) session_t *s = session_of(api); if (!s) return E_SESSION

/* ---------------------------------------------------------------- repeated capabilities */

static const char *monitor_names[] = { "BoardTemperature", "Supply3V3", "Supply12V" };
static const char *step_names[] = { "Offset", "Gain", "Timing" };

/* Appends the names of a capability under a parent ("" at the top) to out, comma-separated. */
static void names_of(session_t *s, const char *cap, const char *parent, char *out, size_t size)
{
    const model_t *m = s->model;
    int n = 0;
    out[0] = 0;
#define ADD(...) do { size_t used = strlen(out); snprintf(out + used, size - used, "%s", used ? "," : ""); used = strlen(out); snprintf(out + used, size - used, __VA_ARGS__); } while (0)
    if (*parent) {
        if (!strncmp(parent, "LogicDevice", 11) && !strchr(parent, '!')) {
            if (!strcmp(cap, "IFDL")) for (n = 1; n <= 2; n++) ADD("IFDL%d", n);
            if (!strcmp(cap, "MemoryBank")) for (n = 1; n <= 2; n++) ADD("MemoryBank%d", n);
        }
        return;
    }
    if (!strcmp(cap, "Channel")) for (n = 1; n <= m->channels; n++) ADD("Channel%d", n);
    if (!strcmp(cap, "ControlIO")) for (n = 1; n <= 3; n++) ADD("ControlIO%d", n);
    if (!strcmp(cap, "DDCCore")) for (n = 1; n <= m->ddc_cores; n++) ADD("DDCCore%d", n);
    if (!strcmp(cap, "LogicDevice")) for (n = 1; n <= m->logic_devices; n++) ADD("LogicDevice%d", n);
    if (!strcmp(cap, "MonitoringValue")) for (n = 0; n < 3; n++) ADD("%s", monitor_names[n]);
    if (!strcmp(cap, "PrivateCalibrationStep") && m->family == 1) for (n = 0; n < 3; n++) ADD("%s", step_names[n]);
    if (!strcmp(cap, "PrivateFirmware")) for (n = 1; n <= 2; n++) ADD("Firmware%d", n);
    if (!strcmp(cap, "PrivateStore")) for (n = 1; n <= 2; n++) ADD("Store%d", n);
    if (!strcmp(cap, "Stream")) {
        for (n = 1; n < m->streams; n++) ADD("StreamCh%d", n);
        if (m->streams) ADD("StreamMarkers");
    }
    if (!strcmp(cap, "TriggerSource")) {
        for (n = 1; n <= m->channels; n++) ADD("Internal%d", n);
        ADD("External1");
    }
#undef ADD
}

static int in_list(const char *list, const char *name)
{
    size_t length = strlen(name);
    for (const char *p = list; *p;) {
        const char *end = strchr(p, ',');
        size_t item = end ? (size_t)(end - p) : strlen(p);
        if (item == length && !strncmp(p, name, length)) return 1;
        if (!end) break;
        p = end + 1;
    }
    return 0;
}

static const struct { const char *cap; char scope; } caps[] = {
    { "Channel", 'C' }, { "TriggerSource", 'T' }, { "ControlIO", 'O' }, { "DDCCore", 'D' }, { "LogicDevice", 'L' },
    { "MonitoringValue", 'M' }, { "PrivateStore", 'P' }, { "PrivateCalibrationStep", 'Q' }, { "Stream", 'S' },
    { "PrivateFirmware", 'W' },
};

/* The scope letter of a full name: 'I' for the instrument, 0 for a name the instrument lacks. */
static char scope_of(session_t *s, const char *name, int *index)
{
    char list[1024];
    *index = 0;
    if (!name || !*name) return 'I';
    const char *bang = strchr(name, '!');
    if (bang) {
        char parent[256];
        snprintf(parent, sizeof parent, "%.*s", (int)(bang - name), name);
        names_of(s, "IFDL", parent, list, sizeof list);
        if (in_list(list, bang + 1)) return 'F';
        names_of(s, "MemoryBank", parent, list, sizeof list);
        return in_list(list, bang + 1) ? 'B' : 0;
    }
    for (size_t k = 0; k < sizeof caps / sizeof caps[0]; k++) {
        names_of(s, caps[k].cap, "", list, sizeof list);
        if (in_list(list, name)) {
            const char *digits = name + strlen(name);
            while (digits > name && isdigit((unsigned char)digits[-1])) digits--;
            *index = atoi(digits);
            return caps[k].scope;
        }
    }
    return 0;
}

/* ---------------------------------------------------------------- attributes */

typedef struct { unsigned id; char type; char scope; char readonly; } attr_def_t;

static const attr_def_t attr_defs[] = {
    /* channel */
    { 1150018, 's', 'C', 1 }, { 1250024, 'i', 'C', 0 }, { 1150070, 'b', 'C', 0 }, { 1250003, 'i', 'C', 0 },
    { 1250004, 'r', 'C', 0 }, { 1250002, 'b', 'C', 0 }, { 1250025, 'r', 'C', 0 }, { 1250026, 'r', 'C', 0 },
    { 1250300, 'r', 'C', 1 }, { 1250400, 's', 'C', 0 }, { 1150121, 'r', 'C', 0 }, { 1150132, 'i', 'C', 0 },
    { 1150133, 'i', 'C', 0 }, { 1150134, 'i', 'C', 0 }, { 1150130, 'i', 'C', 0 }, { 1150131, 'i', 'C', 0 },
    { 1150125, 'i', 'C', 0 }, { 1150128, 'i', 'C', 0 }, { 1150127, 'i', 'C', 0 }, { 1150126, 'i', 'C', 0 },
    { 1150080, 'i', 'C', 0 }, { 1150077, 'i', 'C', 0 }, { 1150078, 'i', 'C', 0 }, { 1150079, 'i', 'C', 0 },
    { 1150071, 'b', 'C', 0 }, { 1150072, 'i', 'C', 0 }, { 1150073, 'i', 'C', 0 }, { 1250201, 'r', 'C', 0 },
    { 1250202, 'r', 'C', 0 }, { 1250200, 'b', 'C', 0 }, { 1150074, 'i', 'C', 0 }, { 1150075, 'i', 'C', 0 },
    { 1150076, 'b', 'C', 0 },
    /* trigger source */
    { 1250016, 'i', 'T', 0 }, { 1250018, 'r', 'T', 0 }, { 1250019, 'r', 'T', 0 }, { 1250023, 'i', 'T', 0 },
    { 1250021, 'i', 'T', 0 }, { 1150027, 'i', 'T', 0 }, { 1150028, 'i', 'T', 0 }, { 1150084, 'i', 'T', 0 },
    { 1150123, 'r', 'T', 0 }, { 1150081, 'r', 'T', 0 }, { 1150082, 'r', 'T', 0 }, { 1150083, 'i', 'T', 0 },
    /* control I/O, DDC core, logic device, monitoring value */
    { 1150006, 's', 'O', 0 }, { 1150068, 's', 'O', 1 }, { 1150124, 'i', 'O', 0 },
    { 1150111, 'r', 'D', 0 }, { 1150110, 's', 'D', 0 }, { 1150109, 'l', 'D', 0 }, { 1150108, 'l', 'D', 0 },
    { 1150112, 'r', 'D', 0 },
    { 1150029, 'i', 'L', 1 }, { 1150030, 'b', 'L', 0 }, { 1150117, 'b', 'L', 1 }, { 1150031, 'i', 'L', 0 },
    { 1150032, 'i', 'L', 1 }, { 1150546, 'i', 'L', 1 },
    { 1150044, 'r', 'M', 1 }, { 1150045, 's', 'M', 1 }, { 1150046, 'r', 'M', 1 }, { 1150047, 'r', 'M', 1 },
    /* private store, calibration step, stream, link, memory bank */
    { 1150060, 's', 'P', 0 }, { 1150061, 's', 'P', 0 }, { 1150062, 's', 'P', 0 }, { 1150063, 's', 'P', 0 },
    { 1150064, 's', 'P', 0 }, { 1150065, 's', 'P', 0 },
    { 1150137, 'b', 'Q', 0 }, { 1150138, 'b', 'Q', 0 }, { 1150139, 'b', 'Q', 0 }, { 1150140, 'b', 'Q', 0 },
    { 1150092, 'i', 'S', 1 }, { 1150093, 'b', 'S', 0 }, { 1150094, 'l', 'S', 1 }, { 1150095, 'l', 'S', 1 },
    { 1150097, 'i', 'S', 1 }, { 1150098, 'i', 'S', 1 }, { 1150099, 'b', 'S', 0 }, { 1150100, 'r', 'S', 0 },
    { 1150101, 'b', 'S', 0 }, { 1150102, 'i', 'S', 0 }, { 1150103, 'b', 'S', 0 }, { 1150105, 'i', 'S', 1 },
    { 1150540, 'b', 'F', 0 }, { 1150541, 'b', 'F', 1 }, { 1150542, 'i', 'F', 0 },
    { 1150543, 'i', 'B', 0 }, { 1150544, 'i', 'B', 0 }, { 1150545, 'b', 'B', 0 },
    /* instrument: acquisition, trigger, clocks, temperature */
    { 1250501, 'l', 'I', 0 }, { 1250502, 'l', 'I', 0 }, { 1250503, 'r', 'I', 0 }, { 1250504, 'l', 'I', 1 },
    { 1250505, 'l', 'I', 1 }, { 1250506, 'l', 'I', 1 }, { 1250507, 'l', 'I', 1 }, { 1250508, 'b', 'I', 0 },
    { 1250509, 'i', 'I', 1 }, { 1250510, 'i', 'I', 1 }, { 1250511, 'i', 'I', 1 }, { 1250512, 'i', 'I', 1 },
    { 1250513, 's', 'I', 0 }, { 1250514, 'r', 'I', 0 }, { 1250515, 'r', 'I', 0 }, { 1250516, 'b', 'I', 0 },
    { 1250517, 'i', 'I', 0 }, { 1250518, 'r', 'I', 0 }, { 1250519, 'b', 'I', 0 }, { 1250520, 'i', 'I', 0 },
    { 1250521, 'r', 'I', 0 }, { 1250522, 'b', 'I', 0 }, { 1250523, 'r', 'I', 0 }, { 1250524, 'r', 'I', 1 },
    { 1250525, 'i', 'I', 0 },
    /* instrument: vendor attributes */
    { 1150501, 'i', 'I', 0 }, { 1150502, 'i', 'I', 0 }, { 1150503, 'i', 'I', 0 }, { 1150504, 'b', 'I', 0 },
    { 1150505, 'b', 'I', 0 }, { 1150506, 'i', 'I', 0 }, { 1150507, 'b', 'I', 0 }, { 1150508, 'b', 'I', 1 },
    { 1150509, 'b', 'I', 1 }, { 1150510, 'i', 'I', 0 }, { 1150511, 'b', 'I', 0 }, { 1150512, 'i', 'I', 0 },
    { 1150513, 'i', 'I', 0 }, { 1150514, 'i', 'I', 0 }, { 1150515, 'i', 'I', 0 }, { 1150516, 'b', 'I', 0 },
    { 1150517, 'i', 'I', 0 }, { 1150518, 'i', 'I', 0 }, { 1150519, 'i', 'I', 0 }, { 1150520, 'i', 'I', 0 },
    { 1150521, 'b', 'I', 0 }, { 1150522, 'b', 'I', 0 }, { 1150523, 'i', 'I', 1 }, { 1150524, 's', 'I', 1 },
    { 1150525, 's', 'I', 1 }, { 1150526, 's', 'I', 1 }, { 1150527, 'i', 'I', 1 }, { 1150528, 's', 'I', 1 },
    { 1150529, 's', 'I', 1 }, { 1150530, 's', 'I', 0 }, { 1150531, 's', 'I', 0 }, { 1150532, 'b', 'I', 0 },
    { 1150533, 'r', 'I', 0 }, { 1150534, 's', 'I', 0 }, { 1150535, 'i', 'I', 0 }, { 1150536, 'r', 'I', 0 },
    { 1150537, 'r', 'I', 0 }, { 1150538, 's', 'I', 1 }, { 1150539, 'i', 'I', 0 }, { 1150058, 's', 'I', 0 },
    { 1150059, 's', 'I', 0 }, { 1150547, 'r', 'I', 1 },
};

static const attr_def_t *attr_def(unsigned id)
{
    for (size_t k = 0; k < sizeof attr_defs / sizeof attr_defs[0]; k++)
        if (attr_defs[k].id == id) return &attr_defs[k];
    return NULL;
}

static const char *repcap_text(const char *name) { return name ? name : ""; }

static value_t *stored(session_t *s, const char *rc, unsigned id)
{
    char key[320];
    snprintf(key, sizeof key, "%s|%u", repcap_text(rc), id);
    return map_find(&s->attrs, key);
}

static double real_attr(session_t *s, const char *rc, unsigned id, double fallback)
{
    value_t *v = stored(s, rc, id);
    return v ? v->r : fallback;
}

static long long int_attr(session_t *s, const char *rc, unsigned id, long long fallback)
{
    value_t *v = stored(s, rc, id);
    return v ? v->i : fallback;
}

static const char *string_attr(session_t *s, const char *rc, unsigned id, const char *fallback)
{
    value_t *v = stored(s, rc, id);
    return v ? v->s : fallback;
}

static __thread char channel_name[32];
static const char *channel(int index) { snprintf(channel_name, sizeof channel_name, "Channel%d", index); return channel_name; }

static double range_of(session_t *s, int c) { return real_attr(s, channel(c), 1250026, 1.0); }
static double offset_of(session_t *s, int c) { return real_attr(s, channel(c), 1250025, 0.0); }
static double sample_rate(session_t *s) { return real_attr(s, NULL, 1250503, s->model->max_rate); }
static long long record_size(session_t *s) { return int_attr(s, NULL, 1250501, 1024); }
static long long record_count(session_t *s) { return int_attr(s, NULL, 1250502, 1); }

static int enabled_channels(session_t *s)
{
    int count = 0;
    for (int c = 1; c <= s->model->channels; c++) count += (int)int_attr(s, channel(c), 1250002, 1) != 0;
    return count;
}

/* The board warms with each enabled channel and with the sample rate. */
static double board_temperature(session_t *s)
{
    return 38.0 + 1.5 * enabled_channels(s) + 4.0 * sample_rate(s) / s->model->max_rate;
}

static const char *control_signals(int index)
{
    return index == 1 ? "Disabled,In-TriggerEnable,Out-AcquisitionActive"
         : index == 2 ? "Disabled,Out-TriggerOutput,Out-AcquisitionActive"
                      : "Disabled,Out-Level,In-Gate";
}

static unsigned checksum(const char *text)
{
    unsigned sum = 0;
    while (*text) sum = sum * 31 + (unsigned char)*text++;
    return sum;
}

static int processing_busy(session_t *s)
{
    return s->acquisitions > s->processing_since ? 0 : s->processing;
}

/* Writes into *v the value of an attribute nobody has set yet, or of a read-only one. */
static void attr_value(session_t *s, const attr_def_t *d, const char *rc, int index, value_t *v)
{
    value_t *found = stored(s, rc, d->id);
    const model_t *m = s->model;
    static __thread char text[512];
    memset(v, 0, sizeof *v);
    v->type = d->type;
    if (d->id == 1150539) { v->i = s->datalock; return; }
    if (found && !d->readonly) { *v = *found; return; }
    switch (d->id) {
    case 1150018: snprintf(text, sizeof text, "Input%d", index); v->s = text; break;
    case 1250024: case 1250016: case 1250023: case 1250021: case 1150028: case 1150083: case 1250003:
    case 1250502: case 1150503: case 1150109: case 1150108: case 1150137: case 1150093: case 1150540:
    case 1150522: case 1250523:
        v->i = 1; v->r = 1.0; break;
    case 1250004: v->r = 50.0; break;
    case 1250002: v->i = 1; break;
    case 1250026: v->r = 1.0; break;
    case 1250201: v->r = m->max_rate / 2; break;
    case 1250300: v->r = board_temperature(s) + 0.5 * index; break;
    case 1150082: v->r = 1e6; break;
    case 1150081: v->r = 50.0; break;
    case 1150123: v->r = 1e-8; break;
    case 1150100: v->r = 1e6; break;
    case 1150006: v->s = "Disabled"; break;
    case 1150068: v->s = (char *)control_signals(index); break;
    case 1150110: v->s = "Channel1"; break;
    case 1150029: v->i = 2; break;
    case 1150032: v->i = m->streams; break;
    case 1150117: v->i = 0; break;
    case 1150546: v->i = processing_busy(s); break;
    case 1150044:
        v->r = !strcmp(rc, "BoardTemperature") ? board_temperature(s)
             : !strcmp(rc, "Supply3V3") ? 3.3 - 0.01 * enabled_channels(s) : 12.0 - 0.02 * enabled_channels(s);
        break;
    case 1150045: v->s = !strcmp(rc, "BoardTemperature") ? "C" : "V"; break;
    case 1150046: v->r = !strcmp(rc, "BoardTemperature") ? 85.0 : !strcmp(rc, "Supply3V3") ? 3.47 : 12.6; break;
    case 1150047: v->r = !strcmp(rc, "BoardTemperature") ? 0.0 : !strcmp(rc, "Supply3V3") ? 3.13 : 11.4; break;
    case 1150092: v->i = strstr(rc, "Markers") ? 0 : 2; break;
    case 1150094: v->i = 64; break;
    case 1150095: v->i = m->memory * 2; break;
    case 1150097: v->i = 32; break;
    case 1150098: v->i = 8; break;
    case 1150105: v->i = m->bits > 8 ? 16 : 8; break;
    case 1150541: v->i = int_attr(s, rc, 1150540, 1) && int_attr(s, rc, 1150542, 0); break;
    case 1250501: v->i = 1024; break;
    case 1250503: v->r = m->max_rate; break;
    case 1250504: v->i = record_count(s) * (record_size(s) + PAD); break;
    case 1250505: v->i = m->memory; break;
    case 1250506: v->i = m->min_record; break;
    case 1250507: v->i = s->acquired; break;
    case 1250509: v->i = s->state == WAITING ? 2 : 1; break;
    case 1250510: case 1250511: v->i = s->state == WAITING ? 1 : 2; break;
    case 1250512: v->i = 2; break;
    case 1250513: v->s = "Internal1"; break;
    case 1250518: v->r = 10e6; break;
    case 1250521: v->r = m->max_rate; break;
    case 1250524: v->r = board_temperature(s); break;
    case 1150547: v->r = (64.0 + 8 * m->channels) / sample_rate(s); break; /* the input pipeline, in samples */
    case 1150508: v->i = s->state == COMPLETE; break;
    case 1150509: v->i = s->overflow; break;
    case 1150523:
        v->i = !strncmp(s->resource, "PXI", 3) ? atoi(s->resource + 3) : 0;
        break;
    case 1150524: snprintf(text, sizeof text, "%d.%d.%d", 2 + m->family, m->channels, m->bits); v->s = text; break;
    case 1150525: snprintf(text, sizeof text, s->simulate ? "Simulated I/O" : "PCIe link to %s", s->resource); v->s = text; break;
    case 1150526: v->s = (char *)m->name; break;
    case 1150527: v->i = m->bits; break;
    case 1150528: v->s = (char *)m->options; break;
    case 1150529:
        snprintf(text, sizeof text, s->simulate ? "SIM%08u" : "MY%08u", checksum(m->name) % 100000000u ^ (s->simulate ? 0 : checksum(s->resource) % 100000000u));
        v->s = text;
        break;
    case 1150538:
        snprintf(text, sizeof text, "Self-test passed: %d channels, board at %.1f C.", m->channels, board_temperature(s));
        v->s = text;
        break;
    default: break;
    }
    if (v->type == 's' && !v->s) v->s = "";
}

/* Refuses what the instrument does not accept; only applied while range checking is on. */
static int check_value(session_t *s, const attr_def_t *d, const char *rc, int index, const value_t *v)
{
    const model_t *m = s->model;
    char list[1024];
    if (d->readonly) return fail(E_VALUE, "Attribute %u of '%s' is read-only.", d->id, repcap_text(rc));
    if (!int_attr(s, NULL, 1150522, 1)) return OK;
    switch (d->id) {
    case 1250026: if (v->r <= 0 || v->r > 10) return fail(E_VALUE, "Range %g V of %s is outside (0, 10] V.", v->r, rc); break;
    case 1250025: if (fabs(v->r) > 5) return fail(E_VALUE, "Offset %g V of %s is outside [-5, 5] V.", v->r, rc); break;
    case 1250024: if (v->i != 0 && v->i != 1) return fail(E_VALUE, "Coupling %lld is not available on %s.", v->i, rc); break;
    case 1250004: if (v->r != 50 && v->r != 1e6) return fail(E_VALUE, "Input impedance %g is neither 50 nor 1e6 ohm.", v->r); break;
    case 1250503:
        if (v->r <= 0 || v->r > m->max_rate) return fail(E_VALUE, "Sample rate %g is outside (0, %g].", v->r, m->max_rate);
        break;
    case 1250501: case 1250502: if (v->i <= 0) return fail(E_VALUE, "%lld is not a positive count.", v->i); break;
    case 1150503: if (v->i < 1 || v->i > 1000000) return fail(E_VALUE, "%lld averages is outside [1, 1000000].", v->i); break;
    case 1150501:
        if (v->i != 0 && v->i != 1 && v->i != 2 && v->i != 3 && v->i != 4 && v->i != 15)
            return fail(E_VALUE, "Acquisition mode %lld is unknown.", v->i);
        if (v->i == 4 && !m->ddc_cores) return fail(E_SUPPORT, "%s has no DDC cores.", m->name);
        break;
    case 1250023: if (v->i != 1) return fail(E_SUPPORT, "Only edge triggers are supported, not type %lld.", v->i); break;
    case 1250513: case 1150534:
        names_of(s, "TriggerSource", "", list, sizeof list);
        if ((d->id == 1250513 || *v->s) && !in_list(list, v->s)) return fail(E_VALUE, "'%s' is not a trigger source.", v->s);
        break;
    case 1150006: if (!in_list(control_signals(index), v->s)) return fail(E_VALUE, "'%s' is not a signal of %s.", v->s, rc); break;
    case 1150110:
        names_of(s, "Channel", "", list, sizeof list);
        if (!in_list(list, v->s)) return fail(E_VALUE, "'%s' is not a channel.", v->s);
        break;
    case 1150108: case 1150109: if (v->i < 1) return fail(E_VALUE, "Decimation term %lld is below 1.", v->i); break;
    case 1150082: if (v->r <= 0) return fail(E_VALUE, "Frequency %g is not positive.", v->r); break;
    case 1150081: if (v->r < 0 || v->r > 100) return fail(E_VALUE, "Duty cycle %g is outside [0, 100] %%.", v->r); break;
    case 1250525: case 1150535: case 1150539: case 1150520:
        if (v->i < 0 || v->i > (d->id == 1150520 ? 3 : 2)) return fail(E_VALUE, "%lld is not a valid choice.", v->i);
        break;
    case 1250517: if (v->i != 0 && v->i != 1 && v->i != 4) return fail(E_VALUE, "Reference source %lld is unknown.", v->i); break;
    case 1250520: if (v->i != 0 && v->i != 1) return fail(E_VALUE, "Sample clock source %lld is unknown.", v->i); break;
    case 1250518: case 1250521: case 1250523: if (v->r <= 0) return fail(E_VALUE, "%g is not positive.", v->r); break;
    case 1150102: if (v->i < 0 || v->i > 16) return fail(E_VALUE, "Truncation of %lld bits is outside [0, 16].", v->i); break;
    default: break;
    }
    return OK;
}

/*
 * Setting the time restarts the time stamp counter, now or at the next initiate; the time
 * written in two parts is the instant the counter restarts, which the driver keeps.
 */
static void apply_clock(session_t *s)
{
    s->host_base = host_now();
    s->clock_pending = 0;
}

static int write_value(session_t *s, const char *rc, unsigned id, value_t *v, int apply)
{
    const attr_def_t *d = attr_def(id);
    int index;
    char scope = scope_of(s, rc, &index);
    if (!d) return fail(E_VALUE, "Attribute %u is unknown.", id);
    if (!scope) return fail(E_NAME, "'%s' is not a repeated capability of %s.", repcap_text(rc), s->model->name);
    if (scope != d->scope) return fail(E_VALUE, "Attribute %u does not apply to '%s'.", id, repcap_text(rc));
    if (d->type != v->type) return fail(E_VALUE, "Attribute %u is not of the type written.", id);
    int status = check_value(s, d, rc, index, v);
    if (status || !apply) return status;
    char key[320];
    snprintf(key, sizeof key, "%s|%u", repcap_text(rc), id);
    value_t *slot = map_put(&s->attrs, key);
    *slot = *v;
    if (v->s) slot->s = strdup(v->s);
    if (id == 1150539) s->datalock = (int)v->i;
    if (id == 1150536 || id == 1150537) {
        if (int_attr(s, NULL, 1150535, 0) == 0) apply_clock(s);
        else s->clock_pending = 1;
    }
    return OK;
}

static int read_value(session_t *s, const char *rc, unsigned id, char type, value_t *v)
{
    const attr_def_t *d = attr_def(id);
    int index;
    char scope = scope_of(s, rc, &index);
    if (!d) return fail(E_VALUE, "Attribute %u is unknown.", id);
    if (!scope) return fail(E_NAME, "'%s' is not a repeated capability of %s.", repcap_text(rc), s->model->name);
    if (scope != d->scope) return fail(E_VALUE, "Attribute %u does not apply to '%s'.", id, repcap_text(rc));
    if (d->type != type) return fail(E_VALUE, "Attribute %u is not of the type read.", id);
    attr_value(s, d, repcap_text(rc), index, v);
    return OK;
}

#define SETTER(name, ctype, tag, field)                                                          \
    EXPORT int name(api_t *api, const char *rc, attr_id_t id, ctype value)                     \
    {                                                                                            \
        SESSION(api);                                                                            \
        value_t v = { 0 };                                                                       \
        v.type = tag;                                                                            \
        v.field = value;                                                                         \
        return write_value(s, rc, (unsigned)id.value, &v, 1);                                    \
    }
#define GETTER(name, ctype, tag, field)                                                          \
    EXPORT int name(api_t *api, const char *rc, attr_id_t id, ctype *value)                    \
    {                                                                                            \
        SESSION(api);                                                                            \
        value_t v;                                                                               \
        int status = read_value(s, rc, (unsigned)id.value, tag, &v);                             \
        if (!status) *value = (ctype)v.field;                                                    \
        return status;                                                                           \
    }

SETTER(SetRealAttribute, double, 'r', r)
SETTER(SetInt64Attribute, long long, 'l', i)
SETTER(SetInt32Attribute, int, 'i', i)
SETTER(SetUInt16Attribute, unsigned short, 'b', i)
GETTER(GetRealAttribute, double, 'r', r)
GETTER(GetInt64Attribute, long long, 'l', i)
GETTER(GetInt32Attribute, int, 'i', i)
GETTER(GetUInt16Attribute, unsigned short, 'b', i)

static void give_string(bstring_t *out, const char *text)
{
    out->length = (long long)strlen(text);
    out->data = malloc(out->length + 1);
    memcpy(out->data, text, out->length + 1);
}

EXPORT int SetStringAttribute(api_t *api, const char *rc, attr_id_t id, bstring_t *value)
{
    SESSION(api);
    value_t v = { 0 };
    v.type = 's';
    v.s = value->data ? value->data : "";
    return write_value(s, rc, (unsigned)id.value, &v, 1);
}

EXPORT int GetStringAttribute(api_t *api, const char *rc, attr_id_t id, bstring_t *value)
{
    SESSION(api);
    value_t v;
    int status = read_value(s, rc, (unsigned)id.value, 's', &v);
    if (!status) give_string(value, v.s);
    return status;
}

/* ---------------------------------------------------------------- transactions */

typedef struct { char *rc; unsigned id; value_t v; } item_t;

static int queue(transaction_t *t, const char *rc, unsigned id, value_t v)
{
    clear_error();
    if (t->items.count == t->items.capacity) {
        t->items.capacity = t->items.capacity ? 2 * t->items.capacity : 4;
        t->items.items = realloc(t->items.items, t->items.capacity * sizeof(item_t));
    }
    item_t *item = (item_t *)t->items.items + t->items.count++;
    item->rc = rc ? strdup(rc) : NULL;
    item->id = id;
    item->v = v;
    return OK;
}

EXPORT int AddIntTransactionItem(transaction_t *t, const char *rc, unsigned id, int value)
{
    value_t v = { .type = 'i' }; v.i = value; return queue(t, rc, id, v);
}

EXPORT int AddInt64TransactionItem(transaction_t *t, const char *rc, unsigned id, long long value)
{
    value_t v = { .type = 'l' }; v.i = value; return queue(t, rc, id, v);
}

EXPORT int AddRealTransactionItem(transaction_t *t, const char *rc, unsigned id, double value)
{
    value_t v = { .type = 'r' }; v.r = value; return queue(t, rc, id, v);
}

EXPORT int AddBoolTransactionItem(transaction_t *t, const char *rc, unsigned id, unsigned short value)
{
    value_t v = { .type = 'b' }; v.i = value; return queue(t, rc, id, v);
}

/* Every write is checked before any is applied, so a refused value leaves all unchanged. */
EXPORT int CommitTransactionItems(tvector_t *vector)
{
    transaction_t *t = (transaction_t *)vector;
    item_t *items = vector->items;
    session_t *s = session_of(t->session);
    int status = s ? OK : E_SESSION;
    for (long long k = 0; !status && k < vector->count; k++) status = write_value(s, items[k].rc, items[k].id, &items[k].v, 0);
    for (long long k = 0; !status && k < vector->count; k++) status = write_value(s, items[k].rc, items[k].id, &items[k].v, 1);
    for (long long k = 0; k < vector->count; k++) free(items[k].rc);
    free(vector->items);
    memset(vector, 0, sizeof *vector);
    return status;
}

/* ---------------------------------------------------------------- session */

/* Range checking is a session option, not instrument state: a reset keeps it. */
static void reset_state(session_t *s)
{
    value_t range_check = { .type = 'b', .i = int_attr(s, NULL, 1150522, 1) };
    map_clear(&s->attrs);
    if (!range_check.i) write_value(s, NULL, 1150522, &range_check, 1);
    s->state = IDLE;
    s->acquired = 0;
    s->overflow = 0;
    s->datalock = 0;
    s->segmenting = 0;
    s->processing = 0;
    s->host_base = host_now();
    s->clock_pending = 0;
}

EXPORT int CreateSessionApis(api_t **inherent, api_t **digitizer, api_t **fdk)
{
    clear_error();
    session_t *s = calloc(1, sizeof *s);
    s->inherent.session = s->digitizer.session = s->fdk.session = s;
    *inherent = &s->inherent;
    *digitizer = &s->digitizer;
    *fdk = &s->fdk;
    return OK;
}

static void trim(char *text)
{
    char *start = text;
    while (isspace((unsigned char)*start)) start++;
    memmove(text, start, strlen(start) + 1);
    for (size_t n = strlen(text); n && isspace((unsigned char)text[n - 1]); n--) text[n - 1] = 0;
}

/*
 * Opens the session from "Resource=..., Simulate=0|1, DriverSetup= Model=..., key=value".
 * A first open, or mode 1, starts from the instrument's reset state.
 */
EXPORT int InitializeSession(api_t *api, int mode, const char *options)
{
    session_t *s = api ? api->session : NULL;
    char copy[2048], model[64] = "U5303A", resource[256] = "";
    int simulate = 0;
    clear_error();
    if (!s) return fail(E_SESSION, "No session was created.");
    snprintf(copy, sizeof copy, "%s", options ? options : "");
    char *saveptr;
    for (char *token = strtok_r(copy, ",", &saveptr); token; token = strtok_r(NULL, ",", &saveptr)) {
        trim(token);
        if (!strncasecmp(token, "DriverSetup=", 12)) { memmove(token, token + 12, strlen(token + 12) + 1); trim(token); }
        char *equals = strchr(token, '=');
        if (!equals) continue;
        *equals = 0;
        char *value = equals + 1;
        trim(token);
        trim(value);
        if (!strcasecmp(token, "Resource")) snprintf(resource, sizeof resource, "%s", value);
        else if (!strcasecmp(token, "Simulate")) simulate = !strcmp(value, "1") || !strcasecmp(value, "true");
        else if (!strcasecmp(token, "Model")) snprintf(model, sizeof model, "%s", value);
    }
    const model_t *found = NULL;
    for (size_t k = 0; k < sizeof models / sizeof models[0]; k++)
        if (!strcmp(models[k].name, model)) found = &models[k];
    if (!found) return fail(E_VALUE, "Model '%s' is not a model of this instrument family.", model);
    if (!simulate && !*resource) return fail(E_STATE, "No instrument answers at an empty resource name.");
    if (s->initialized && found != s->model) return fail(E_STATE, "The session already drives a %s.", s->model->name);
    s->model = found;
    s->simulate = simulate;
    snprintf(s->resource, sizeof s->resource, "%s", resource);
    if (!s->initialized || mode == 1) reset_state(s);
    s->initialized = 1;
    return OK;
}

EXPORT int CloseSession(api_t *api)
{
    SESSION(api);
    map_clear(&s->attrs);
    map_clear(&s->values);
    s->initialized = 0;
    free(s);
    return OK;
}

EXPORT int ResetSession(api_t *api)
{
    SESSION(api);
    reset_state(s);
    return OK;
}

EXPORT int GetRepCapNames(api_t *api, const char *cap, const char *parent, bstring_t *names)
{
    SESSION(api);
    char list[1024];
    names_of(s, cap, parent ? parent : "", list, sizeof list);
    give_string(names, list);
    return OK;
}

/* Builds a native copy of a name, qualified by its parent (master) when mixedMode is set. */
EXPORT bstring_t *BuildSessionString(api_t *api, bstring_t *master, bstring_t *queried, bstring_t *output, int mixedMode)
{
    char text[512];
    (void)api;
    clear_error();
    if (mixedMode) snprintf(text, sizeof text, "%s!%s", master->data, queried->data);
    else snprintf(text, sizeof text, "%s", queried->data);
    give_string(output, text);
    return output;
}

EXPORT void ThrowIfFailed(bstring_t *message, error_t_ *error, const char *file, int line, const char *function)
{
    (void)file; (void)line; (void)function;
    error->status = last_status;
    if (last_status) give_string(message, last_message);
}

EXPORT void DeleteBlock(void *p, unsigned long long size) { (void)size; free(p); }
EXPORT void FreeBlock(void *p) { free(p); }

/* ---------------------------------------------------------------- acquisition */

static int check_setup(session_t *s)
{
    long long size = record_size(s), records = record_count(s);
    if (size < s->model->min_record) return fail(E_VALUE, "Record size %lld is below the minimum %lld.", size, s->model->min_record);
    if (size * records > s->model->memory)
        return fail(E_VALUE, "%lld records of %lld points exceed the %lld samples of memory.", records, size, s->model->memory);
    return OK;
}

/* A channel's input: a sine of 0.1 V and 10 MHz per channel number. */
static double amplitude(int c) { return 0.1 * c; }
static double frequency(int c) { return 1e7 * c; }

static int triggered(session_t *s)
{
    const char *source = string_attr(s, NULL, 1250513, "Internal1");
    char key[320];
    snprintf(key, sizeof key, "gen:%s", source);
    value_t *generating = map_find(&s->values, key);
    if (generating && generating->i) return 1;
    if (!strncmp(source, "Internal", 8)) {
        double level = real_attr(s, source, 1250019, 0.0);
        return fabs(level) <= amplitude(atoi(source + 8));
    }
    return 0;
}

static void complete(session_t *s)
{
    char key[64];
    s->state = COMPLETE;
    s->acquired = s->records;
    s->acquisitions++;
    s->fetched = 0;
    s->trigger_time = instrument_time(s);
    if (s->datalock == 1) s->datalock = 2;
    /* Each acquisition's stream data replaces what was left unread and is read from its first record. */
    if (int_attr(s, NULL, 1150506, 0) != 0)
        for (int n = 1; n <= s->model->streams; n++) {
            snprintf(key, sizeof key, "read:%d", n);
            map_put(&s->values, key)->type = 'l';
            snprintf(key, sizeof key, "avail:%d", n);
            value_t *available = map_put(&s->values, key);
            available->type = 'l';
            available->i = n < s->model->streams ? s->records * s->record_size : 4 * s->records;
        }
}

static int arm(session_t *s)
{
    int status = check_setup(s);
    if (status) return status;
    if (s->clock_pending) apply_clock(s);
    s->records = record_count(s);
    s->record_size = record_size(s);
    s->rate = sample_rate(s);
    s->delay = real_attr(s, NULL, 1250514, 0.0);
    s->holdoff = real_attr(s, NULL, 1250515, 0.0);
    s->state = WAITING;
    s->acquired = 0;
    if (triggered(s)) complete(s);
    return OK;
}

EXPORT int ArmDigitizer(api_t *api) { SESSION(api); return arm(s); }

EXPORT int StartDigitizer(api_t *api)
{
    SESSION(api);
    if (s->state != WAITING) return fail(E_STATE, "No acquisition is waiting for a trigger.");
    complete(s);
    return OK;
}

EXPORT int StopDigitizer(api_t *api)
{
    SESSION(api);
    if (s->state == WAITING) { s->state = IDLE; s->acquired = 0; }
    return OK;
}

EXPORT int InitDigitizer(api_t *api) { SESSION(api); return check_setup(s); }

EXPORT int SelectDigitizer(api_t *api, int milliseconds)
{
    SESSION(api);
    if (s->state != WAITING) return OK;
    struct timespec pause = { milliseconds / 1000, (milliseconds % 1000) * 1000000L };
    nanosleep(&pause, NULL);
    return fail(E_TIME, "The acquisition did not complete within %d ms: no trigger.", milliseconds);
}

/* TSR: starts the next acquisition; data not yet fetched is overwritten. */
EXPORT int GetDigitizerState(api_t *api)
{
    SESSION(api);
    if (!int_attr(s, NULL, 1150507, 0)) return fail(E_STATE, "TSR is not enabled.");
    if (s->state == WAITING) return fail(E_STATE, "The acquisition is still waiting for a trigger.");
    if (s->state == COMPLETE && !s->fetched) s->overflow = 1;
    return arm(s);
}

EXPORT int ReadDigitizerTrigger(api_t *api, int width, long long records, long long offset, long long points, long long *size)
{
    SESSION(api);
    (void)offset;
    if (width != 8 && width != 16 && width != 32 && width != 64) return fail(E_VALUE, "Data width %d is not 8, 16, 32 or 64.", width);
    if (records < 0 || points < 0) return fail(E_VALUE, "Negative record window.");
    *size = records * (points + PAD);
    return OK;
}

/* ---------------------------------------------------------------- sample data */

/* A fetch window: which records and points, and what each record reports. */
typedef struct {
    long long records, points, stride;
    long long first_record, offset;
    double increment;
} window_t;

static int open_window(session_t *s, const char *name, long long first, long long count, long long offset, long long points,
                       long long size, long long elements_per_point, window_t *w, int *index)
{
    if (scope_of(s, name, index) != 'C' && scope_of(s, name, index) != 'D') return fail(E_NAME, "'%s' is not a channel.", repcap_text(name));
    if (s->state != COMPLETE || !s->acquired) return fail(E_STATE, "No acquired data: initiate an acquisition first.");
    if (first < 0 || offset < 0 || count < 0 || points < 0) return fail(E_VALUE, "Negative record window.");
    w->first_record = first;
    w->offset = offset;
    w->records = count < s->acquired - first ? count : s->acquired - first;
    if (w->records < 0) w->records = 0;
    w->points = points < s->record_size - offset ? points : s->record_size - offset;
    if (w->points < 0) w->points = 0;
    w->stride = elements_per_point * points + PAD;
    w->increment = 1.0 / s->rate;
    if (w->records * w->stride > size)
        return fail(E_VALUE, "The buffer of %lld elements is smaller than the %lld the fetch needs.", size, w->records * w->stride);
    return OK;
}

static double record_time(session_t *s, long long record)
{
    return s->trigger_time + record * (s->record_size / s->rate + s->holdoff + 1e-6);
}

static void report(session_t *s, window_t *w, long long j, long long *points, long long *first, double *offset, double *seconds, double *fraction)
{
    double x_offset = s->delay + w->offset * w->increment;
    double start = record_time(s, w->first_record + j) + x_offset;
    if (points) points[j] = w->points;
    if (first) first[j] = j * w->stride + FIRST;
    if (offset) offset[j] = x_offset;
    seconds[j] = floor(start);
    fraction[j] = start - floor(start);
}

/* A channel's window onto its input: range, center (the offset) and ADC resolution. */
typedef struct { int c, invert; double range, center, lsb; } input_t;

static input_t input_of(session_t *s, int c)
{
    input_t in = { c, (int)int_attr(s, channel(c), 1150070, 0), range_of(s, c), offset_of(s, c), 0 };
    in.lsb = in.range / (1 << s->model->bits);
    return in;
}

/* The input of a channel at a point of a record, in volts, clipped to the window and quantized. */
static double volts(session_t *s, const input_t *in, long long record, long long point)
{
    double t = record_time(s, record) + s->delay + point / s->rate;
    double v = amplitude(in->c) * sin(2 * M_PI * frequency(in->c) * t);
    if (in->invert) v = -v;
    if (v > in->center + in->range / 2) v = in->center + in->range / 2;
    if (v < in->center - in->range / 2) v = in->center - in->range / 2;
    return in->center + round((v - in->center) / in->lsb) * in->lsb;
}

static long long code(const input_t *in, double v, int bits)
{
    long long n = llround((v - in->center) / in->range * (double)(1LL << bits));
    long long top = (1LL << (bits - 1)) - 1;
    return n > top ? top : n < -top - 1 ? -top - 1 : n;
}

/*
 * Fills records of channel data: kind 'r' volts, 'i'/'h'/'b' codes of 16, 16 and 8 bits, 'a'
 * accumulated int32 sums and 'v' accumulated volts.
 */
static int fetch(api_t *api, const char *name, char kind, long long first, long long count, long long offset, long long points,
                 long long size, void *data, long long *records, long long *actual, long long *first_valid, double *x_offsets,
                 double *x_offset, double *seconds, double *fractions, double *increment, double *factor, double *scale_offset,
                 int *averages, int *flags)
{
    SESSION(api);
    window_t w;
    int c, status = open_window(s, name, first, count, offset, points, size, 1, &w, &c);
    if (status) return status;
    int n_avg = (int)int_attr(s, NULL, 1150503, 1);
    int bits = kind == 'b' ? 8 : 16;
    input_t in = input_of(s, c);
    for (long long j = 0; j < w.records; j++) {
        report(s, &w, j, actual, first_valid, x_offsets, seconds, fractions);
        if (flags) flags[j] = 0;
        for (long long p = 0; p < w.points; p++) {
            long long at = j * w.stride + FIRST + p;
            double v = volts(s, &in, w.first_record + j, w.offset + p);
            switch (kind) {
            case 'r': case 'v': ((double *)data)[at] = v; break;
            case 'i': ((int *)data)[at] = (int)code(&in, v, 16); break;
            case 'h': ((short *)data)[at] = (short)code(&in, v, 16); break;
            case 'b': ((signed char *)data)[at] = (signed char)code(&in, v, 8); break;
            case 'a': ((int *)data)[at] = (int)(n_avg * code(&in, v, 16)); break;
            }
        }
    }
    if (x_offset) *x_offset = s->delay + w.offset * w.increment;
    if (records) *records = w.records;
    *increment = w.increment;
    if (factor) *factor = in.range / (1 << bits) / (kind == 'a' ? n_avg : 1);
    if (scale_offset) *scale_offset = in.center;
    if (averages) *averages = n_avg;
    s->fetched = 1;
    return OK;
}

EXPORT int ReadDigitizerWaveformLong(api_t *a, const char *ch, long long f, long long n, long long o, long long p, long long size, double *w,
                                     long long *rec, long long *ap, long long *fv, double *xo, double *xs, double *xf, double *xi)
{ return fetch(a, ch, 'r', f, n, o, p, size, w, rec, ap, fv, xo, NULL, xs, xf, xi, NULL, NULL, NULL, NULL); }

EXPORT int ReadDigitizerWaveformInt(api_t *a, const char *ch, long long f, long long n, long long o, long long p, long long size, int *w,
                                    long long *rec, long long *ap, long long *fv, double *xo, double *xs, double *xf, double *xi, double *sf, double *so)
{ return fetch(a, ch, 'i', f, n, o, p, size, w, rec, ap, fv, xo, NULL, xs, xf, xi, sf, so, NULL, NULL); }

EXPORT int ReadDigitizerWaveformShort(api_t *a, const char *ch, long long f, long long n, long long o, long long p, long long size, short *w,
                                      long long *rec, long long *ap, long long *fv, double *xo, double *xs, double *xf, double *xi, double *sf, double *so)
{ return fetch(a, ch, 'h', f, n, o, p, size, w, rec, ap, fv, xo, NULL, xs, xf, xi, sf, so, NULL, NULL); }

EXPORT int ReadDigitizerWaveformByte(api_t *a, const char *ch, long long f, long long n, long long o, long long p, long long size, signed char *w,
                                     long long *rec, long long *ap, long long *fv, double *xo, double *xs, double *xf, double *xi, double *sf, double *so)
{ return fetch(a, ch, 'b', f, n, o, p, size, w, rec, ap, fv, xo, NULL, xs, xf, xi, sf, so, NULL, NULL); }

static int accumulated(session_t *s)
{
    if (int_attr(s, NULL, 1150501, 0) != 1) return fail(E_STATE, "Accumulated data needs the Averager acquisition mode.");
    return OK;
}

EXPORT int FetchDigitizerRecordDouble(api_t *a, const char *ch, long long f, long long n, long long o, long long p, long long size, double *w,
                                      int *avg, long long *rec, long long *ap, long long *fv, double *xo, double *xs, double *xf, double *xi, int *flags)
{
    SESSION(a);
    int status = accumulated(s);
    return status ? status : fetch(a, ch, 'v', f, n, o, p, size, w, rec, ap, fv, NULL, xo, xs, xf, xi, NULL, NULL, avg, flags);
}

EXPORT int FetchDigitizerRecordInt(api_t *a, const char *ch, long long f, long long n, long long o, long long p, long long size, int *w,
                                   int *avg, long long *rec, long long *ap, long long *fv, double *xo, double *xs, double *xf, double *xi,
                                   double *sf, double *so, int *flags)
{
    SESSION(a);
    int status = accumulated(s);
    return status ? status : fetch(a, ch, 'a', f, n, o, p, size, w, rec, ap, fv, NULL, xo, xs, xf, xi, sf, so, avg, flags);
}

/* Single-record fetches: the first record, every point of it. */
#define SINGLE(name, ctype, kind)                                                                                             \
    EXPORT int name(api_t *a, const char *ch, long long size, ctype *w, long long *ap, long long *fv, double *xo, double *xs, \
                    double *xf, double *xi, double *sf, double *so)                                                          \
    {                                                                                                                         \
        session_t *s = session_of(a);                                                                                         \
        return fetch(a, ch, kind, 0, 1, 0, s ? s->record_size : 0, size, w, NULL, ap, fv, xo, NULL, xs, xf, xi, sf, so, NULL, NULL); \
    }
SINGLE(ReadDigitizerCounts, int, 'i')
SINGLE(ReadDigitizerShorts, short, 'h')
SINGLE(ReadDigitizerBytes, signed char, 'b')

EXPORT int ReadDigitizerTimes(api_t *a, const char *ch, long long size, double *w, long long *ap, long long *fv, double *xo, double *xs,
                              double *xf, double *xi)
{
    session_t *s = session_of(a);
    return fetch(a, ch, 'r', 0, 1, 0, s ? s->record_size : 0, size, w, NULL, ap, fv, xo, NULL, xs, xf, xi, NULL, NULL, NULL, NULL);
}

/* Read = initiate, wait up to the time given, then fetch the first record. */
static int read_segment(api_t *a, int milliseconds)
{
    SESSION(a);
    int status = arm(s);
    return status ? status : SelectDigitizer(a, milliseconds);
}

#define SEGMENT(name, single, ctype)                                                                                          \
    EXPORT int name(api_t *a, const char *ch, int ms, long long size, ctype *w, long long *ap, long long *fv, double *xo,    \
                    double *xs, double *xf, double *xi, double *sf, double *so)                                              \
    {                                                                                                                         \
        int status = read_segment(a, ms);                                                                                     \
        return status ? status : single(a, ch, size, w, ap, fv, xo, xs, xf, xi, sf, so);                                     \
    }
SEGMENT(FetchDigitizerSegmentInt, ReadDigitizerCounts, int)
SEGMENT(FetchDigitizerSegmentShort, ReadDigitizerShorts, short)
SEGMENT(FetchDigitizerSegmentByte, ReadDigitizerBytes, signed char)

EXPORT int FetchDigitizerSegment(api_t *a, const char *ch, int ms, long long size, double *w, long long *ap, long long *fv, double *xo,
                                 double *xs, double *xf, double *xi)
{
    int status = read_segment(a, ms);
    return status ? status : ReadDigitizerTimes(a, ch, size, w, ap, fv, xo, xs, xf, xi);
}

/*
 * DDC data: the source channel's input mixed down by the core's center frequency, decimated,
 * as I and Q interleaved; a record of n points takes 2n elements.
 */
static int ddc_fetch(api_t *a, const char *core, int wide, long long f, long long n, long long o, long long p, long long size, void *data,
                     long long *rec, long long *ap, long long *fv, double *xo, double *xs, double *xf, double *xi, double *sf,
                     double *so, int *flags)
{
    SESSION(a);
    window_t w;
    int index;
    if (scope_of(s, core, &index) != 'D') return fail(E_NAME, "'%s' is not a DDC core.", repcap_text(core));
    int status = open_window(s, core, f, n, o, p, size, 2, &w, &index);
    if (status) return status;
    int c = atoi(string_attr(s, core, 1150110, "Channel1") + 7);
    double center = real_attr(s, core, 1150111, 0.0), phase = real_attr(s, core, 1150112, 0.0);
    double decimation = (double)int_attr(s, core, 1150108, 1) / (double)int_attr(s, core, 1150109, 1);
    double lsb = range_of(s, c) / 65536.0;
    w.increment = decimation / s->rate;
    for (long long j = 0; j < w.records; j++) {
        report(s, &w, j, ap, fv, xo, xs, xf);
        flags[j] = 0;
        for (long long q = 0; q < w.points; q++) {
            double t = record_time(s, w.first_record + j) + s->delay + (w.offset + q) * w.increment;
            double angle = 2 * M_PI * (frequency(c) - center) * t + phase * M_PI / 180;
            long long at = j * w.stride + FIRST + 2 * q;
            double re = amplitude(c) / 2 * cos(angle) / lsb, im = amplitude(c) / 2 * sin(angle) / lsb;
            if (wide) { ((int *)data)[at] = (int)llround(re); ((int *)data)[at + 1] = (int)llround(im); }
            else { ((short *)data)[at] = (short)llround(re); ((short *)data)[at + 1] = (short)llround(im); }
        }
    }
    *rec = w.records;
    *xi = w.increment;
    *sf = lsb;
    *so = 0.0;
    s->fetched = 1;
    return OK;
}

EXPORT int ReadDigitizerShortRecord(api_t *a, const char *core, long long f, long long n, long long o, long long p, long long size, short *w,
                                    long long *rec, long long *ap, long long *fv, double *xo, double *xs, double *xf, double *xi, double *sf,
                                    double *so, int *flags)
{ return ddc_fetch(a, core, 0, f, n, o, p, size, w, rec, ap, fv, xo, xs, xf, xi, sf, so, flags); }

EXPORT int ReadDigitizerIntRecord(api_t *a, const char *core, long long f, long long n, long long o, long long p, long long size, int *w,
                                  long long *rec, long long *ap, long long *fv, double *xo, double *xs, double *xf, double *xi, double *sf,
                                  double *so, int *flags)
{ return ddc_fetch(a, core, 1, f, n, o, p, size, w, rec, ap, fv, xo, xs, xf, xi, sf, so, flags); }

/* Streams: samples of a channel, or four marker words per record, taken out as they are read. */
EXPORT int ReadDigitizerRange(api_t *a, const char *stream, long long count, long long capacity, int *values, long long *available,
                              long long *actual, long long *first_valid)
{
    SESSION(a);
    int index;
    char key[64];
    if (scope_of(s, stream, &index) != 'S') return fail(E_NAME, "'%s' is not a stream.", repcap_text(stream));
    if (!int_attr(s, stream, 1150093, 1)) return fail(E_STATE, "Stream %s is disabled.", stream);
    int markers = strstr(stream, "Markers") != NULL;
    int n = markers ? s->model->streams : index;
    snprintf(key, sizeof key, "read:%d", n);
    value_t *done = map_find(&s->values, key);
    if (!done) { done = map_put(&s->values, key); done->type = 'l'; }
    snprintf(key, sizeof key, "avail:%d", n);
    value_t *left = map_find(&s->values, key);
    long long have = left ? left->i : 0;
    long long take = count < capacity ? count : capacity;
    input_t in = input_of(s, markers ? 1 : index);
    if (take > have) take = have;
    for (long long k = 0; k < take; k++, done->i++) {
        long long record = markers ? done->i / 4 : done->i / s->record_size;
        if (markers) {
            double t = record_time(s, record);
            long long word = done->i % 4;
            values[k] = word == 0 ? (int)record : word == 1 ? (int)floor(t) : word == 2 ? (int)((t - floor(t)) * 1e9) : (int)s->record_size;
        } else {
            values[k] = (int)code(&in, volts(s, &in, record, done->i % s->record_size), 16);
        }
    }
    if (left) left->i -= take;
    *available = have - take;
    *actual = take;
    *first_valid = 0;
    return OK;
}

/* ---------------------------------------------------------------- trigger sources */

static value_t *flag(session_t *s, const char *prefix, const char *name)
{
    char key[320];
    snprintf(key, sizeof key, "%s:%s", prefix, repcap_text(name));
    value_t *v = map_find(&s->values, key);
    if (!v) { v = map_put(&s->values, key); v->type = 'b'; }
    return v;
}

/* Self-trigger generation on a source: an acquisition waiting on that source triggers. */
EXPORT int EnableDigitizerChannel(api_t *a, const char *source)
{
    SESSION(a);
    int index;
    if (scope_of(s, source, &index) != 'T') return fail(E_NAME, "'%s' is not a trigger source.", repcap_text(source));
    flag(s, "gen", source)->i = 1;
    if (s->state == WAITING && triggered(s)) complete(s);
    return OK;
}

EXPORT int DisableDigitizerChannel(api_t *a, const char *source)
{
    SESSION(a);
    int index;
    if (scope_of(s, source, &index) != 'T') return fail(E_NAME, "'%s' is not a trigger source.", repcap_text(source));
    value_t *generating = flag(s, "gen", source);
    if (!generating->i) return fail(E_STATE, "%s is not generating.", source);
    generating->i = 0;
    return OK;
}


/* ---------------------------------------------------------------- files */

static char *read_file(const char *path, long long *size)
{
    FILE *file = path ? fopen(path, "rb") : NULL;
    if (!file) { fail(E_FILE, "Cannot open '%s'.", path ? path : ""); return NULL; }
    fseek(file, 0, SEEK_END);
    long length = ftell(file);
    rewind(file);
    char *text = malloc(length + 1);
    size_t got = fread(text, 1, length, file);
    fclose(file);
    text[got] = 0;
    if (!got) { free(text); fail(E_FILE, "'%s' is empty.", path); return NULL; }
    *size = (long long)got;
    return text;
}

static FILE *create_file(const char *path)
{
    FILE *file = path ? fopen(path, "w") : NULL;
    if (!file) fail(E_FILE, "Cannot write '%s'.", path ? path : "");
    return file;
}

/* A custom self-trigger wave: one pulse time in seconds per line. */
EXPORT int ConfigureDigitizerChannel(api_t *a, const char *source, const char *path)
{
    SESSION(a);
    int index;
    long long size;
    char key[320];
    if (scope_of(s, source, &index) != 'T') return fail(E_NAME, "'%s' is not a trigger source.", repcap_text(source));
    char *text = read_file(path, &size);
    if (!text) return E_FILE;
    snprintf(key, sizeof key, "wave:%s", source);
    value_t *wave = map_put(&s->values, key);
    wave->type = 'a';
    wave->elem = 'r';
    char *saveptr;
    for (char *line = strtok_r(text, "\r\n", &saveptr); line; line = strtok_r(NULL, "\r\n", &saveptr)) {
        char *end;
        double t = strtod(line, &end);
        if (end == line) {
            int status = fail(E_VALUE, "'%s' is not a pulse time in '%s'.", line, path);
            free(text);
            value_free(wave);
            return status;
        }
        wave->a = realloc(wave->a, (wave->n + 1) * sizeof(double));
        wave->a[wave->n++] = t;
    }
    free(text);
    return OK;
}

/* ---------------------------------------------------------------- calibration */

static value_t *named(session_t *s, const char *prefix, const char *owner, const char *name)
{
    char key[320];
    snprintf(key, sizeof key, "%s:%s:%s", prefix, repcap_text(owner), repcap_text(name));
    return map_find(&s->values, key);
}

static value_t *put_named(session_t *s, const char *prefix, const char *owner, const char *name, char type)
{
    char key[320];
    snprintf(key, sizeof key, "%s:%s:%s", prefix, repcap_text(owner), repcap_text(name));
    value_t *v = map_put(&s->values, key);
    v->type = type;
    return v;
}

/* Self-calibration measures each channel's gain and offset correction at the board temperature. */
EXPORT int ReadDigitizerInfo(api_t *a)
{
    SESSION(a);
    char name[64];
    s->cal_temperature = board_temperature(s);
    for (int c = 1; c <= s->model->channels; c++) {
        snprintf(name, sizeof name, "Channel%d.Gain", c);
        put_named(s, "cal", "", name, 'r')->r = 1 + (s->cal_temperature - 25) * 1e-4 * c;
        snprintf(name, sizeof name, "Channel%d.Offset", c);
        put_named(s, "cal", "", name, 'r')->r = -(s->cal_temperature - 25) * 1e-5 * c;
    }
    s->calibrated = 1;
    return OK;
}

EXPORT int ClearDigitizer(api_t *a) { SESSION(a); s->calibrated = 0; return OK; }

EXPORT int GetDigitizerStatus(api_t *a, unsigned short *required)
{
    SESSION(a);
    *required = !s->calibrated || fabs(board_temperature(s) - s->cal_temperature) > 5;
    return OK;
}

/* Saves the calibration state and every named calibration value, one per line. */
EXPORT int SetDigitizerMode(api_t *a, const char *path)
{
    SESSION(a);
    FILE *file = create_file(path);
    if (!file) return E_FILE;
    fprintf(file, "calibration %d %.17g\n", s->calibrated, s->cal_temperature);
    for (size_t k = 0; k < s->values.cap; k++) {
        entry_t *e = &s->values.e[k];
        if (!e->key || strncmp(e->key, "cal::", 5)) continue;
        const char *name = e->key + 5;
        switch (e->v.type) {
        case 'r': fprintf(file, "r %s %.17g\n", name, e->v.r); break;
        case 'i': case 'b': fprintf(file, "%c %s %lld\n", e->v.type, name, e->v.i); break;
        case 's': fprintf(file, "s %s %s\n", name, e->v.s); break;
        case 'a':
            fprintf(file, "a%c %s %lld", e->v.elem, name, e->v.n);
            for (long long n = 0; n < e->v.n; n++) fprintf(file, " %.17g", e->v.a[n]);
            fprintf(file, "\n");
            break;
        }
    }
    fclose(file);
    return OK;
}

EXPORT int SetDigitizerName(api_t *a, const char *path)
{
    SESSION(a);
    long long size;
    int calibrated;
    double temperature;
    char *text = read_file(path, &size);
    if (!text) return E_FILE;
    char *saveptr;
    char *line = strtok_r(text, "\n", &saveptr);
    if (!line || sscanf(line, "calibration %d %lf", &calibrated, &temperature) != 2) {
        free(text);
        return fail(E_VALUE, "'%s' is not a calibration file.", path);
    }
    for (line = strtok_r(NULL, "\n", &saveptr); line; line = strtok_r(NULL, "\n", &saveptr)) {
        char kind[4], name[256];
        int used = 0;
        if (sscanf(line, "%3s %255s %n", kind, name, &used) < 2) continue;
        value_t *v = put_named(s, "cal", "", name, kind[0]);
        char *rest = line + used;
        if (kind[0] == 'r') v->r = strtod(rest, NULL);
        else if (kind[0] == 'i' || kind[0] == 'b') v->i = strtoll(rest, NULL, 10);
        else if (kind[0] == 's') v->s = strdup(rest);
        else if (kind[0] == 'a') {
            v->elem = kind[1];
            v->n = strtoll(rest, &rest, 10);
            v->a = calloc(v->n ? v->n : 1, sizeof(double));
            for (long long n = 0; n < v->n; n++) v->a[n] = strtod(rest, &rest);
        }
    }
    free(text);
    s->calibrated = calibrated;
    s->cal_temperature = temperature;
    return OK;
}

/* ---------------------------------------------------------------- named calibration values */

static int set_cal(api_t *a, const char *name, char type, double r, long long i, const char *text)
{
    SESSION(a);
    if (!name || !*name) return fail(E_VALUE, "A calibration value needs a name.");
    value_t *v = put_named(s, "cal", "", name, type);
    v->r = r;
    v->i = i;
    if (text) v->s = strdup(text);
    return OK;
}

static int get_cal(api_t *a, const char *name, char type, value_t **out)
{
    SESSION(a);
    value_t *v = named(s, "cal", "", name);
    if (!v) return fail(E_NAME, "No calibration value is named '%s'.", repcap_text(name));
    if (v->type != type) return fail(E_VALUE, "Calibration value '%s' is of another type.", name);
    *out = v;
    return OK;
}

EXPORT int ConfigureChannel(api_t *a, const char *name, const char *value) { return set_cal(a, name, 's', 0, 0, value ? value : ""); }
EXPORT int SetRealValue(api_t *a, const char *name, double value) { return set_cal(a, name, 'r', value, 0, NULL); }
EXPORT int SetIntValue(api_t *a, const char *name, int value) { return set_cal(a, name, 'i', 0, value, NULL); }
EXPORT int SetUShortValue(api_t *a, const char *name, unsigned short value) { return set_cal(a, name, 'b', 0, value != 0, NULL); }

EXPORT int GetRealByName(api_t *a, const char *name, double *value)
{
    value_t *v;
    int status = get_cal(a, name, 'r', &v);
    if (!status) *value = v->r;
    return status;
}

EXPORT int GetIntByName(api_t *a, const char *name, int *value)
{
    value_t *v;
    int status = get_cal(a, name, 'i', &v);
    if (!status) *value = (int)v->i;
    return status;
}

EXPORT int GetUShortByName(api_t *a, const char *name, unsigned short *value)
{
    value_t *v;
    int status = get_cal(a, name, 'b', &v);
    if (!status) *value = (unsigned short)v->i;
    return status;
}

/* Text out: a size of 0 asks for the length; otherwise the text is copied, zero-terminated. */
static int give_text(const char *text, int size, char *buffer)
{
    int length = (int)strlen(text);
    if (size <= 0) return length;
    snprintf(buffer, size, "%s", text);
    return OK;
}

EXPORT int SetStringValue(api_t *a, const char *name, int size, char *buffer)
{
    value_t *v;
    int status = get_cal(a, name, 's', &v);
    return status ? status : give_text(v->s, size, buffer);
}

#define SET_ARRAY(fn, ctype, tag)                                                              \
    EXPORT int fn(api_t *a, const char *name, int count, ctype *values)                       \
    {                                                                                          \
        SESSION(a);                                                                            \
        if (!name || !*name || count < 0) return fail(E_VALUE, "A calibration array needs a name and a size."); \
        value_t *v = put_named(s, "cal", "", name, 'a');                                      \
        v->elem = tag;                                                                         \
        v->n = count;                                                                          \
        v->a = calloc(count ? count : 1, sizeof(double));                                      \
        for (int n = 0; n < count; n++) v->a[n] = values[n];                                   \
        return OK;                                                                             \
    }
#define GET_ARRAY(fn, ctype, tag)                                                              \
    EXPORT int fn(api_t *a, const char *name, int size, ctype *values, int *actual)           \
    {                                                                                          \
        value_t *v;                                                                            \
        int status = get_cal(a, name, 'a', &v);                                                \
        if (status) return status;                                                             \
        if (v->elem != tag) return fail(E_VALUE, "Calibration array '%s' holds another type.", name); \
        *actual = (int)(v->n < size ? v->n : size);                                            \
        for (int n = 0; n < *actual; n++) values[n] = (ctype)v->a[n];                          \
        return OK;                                                                             \
    }
SET_ARRAY(GetRealValue, double, 'r')
SET_ARRAY(GetIntValue, int, 'i')
SET_ARRAY(GetShortValue, short, 'h')
GET_ARRAY(GetRealWithStatus, double, 'r')
GET_ARRAY(GetIntWithStatus, int, 'i')
GET_ARRAY(GetShortWithStatus, short, 'h')

EXPORT int GetIntCount(api_t *a, const char *name, int *count)
{
    value_t *v;
    int status = get_cal(a, name, 'a', &v);
    if (!status) *count = (int)v->n;
    return status;
}

/* ---------------------------------------------------------------- registers and memory */

static value_t *word(session_t *s, const char *prefix, const char *owner, long long space, long long address, int create)
{
    char key[320];
    snprintf(key, sizeof key, "%s:%s:%lld:%lld", prefix, repcap_text(owner), space, address);
    value_t *v = map_find(&s->values, key);
    if (!v && create) { v = map_put(&s->values, key); v->type = 'i'; }
    return v;
}

static long long read_word(session_t *s, const char *prefix, const char *owner, long long space, long long address)
{
    value_t *v = word(s, prefix, owner, space, address, 0);
    return v ? v->i : 0;
}

static int check_address(int space, unsigned long long address)
{
    if (space < 0 || space > 7) return fail(E_VALUE, "Space %d is not a register space.", space);
    if (address % 4) return fail(E_VALUE, "Address 0x%llx is not aligned on 4 bytes.", address);
    return OK;
}

EXPORT int SetUIntValue(api_t *a, int space, unsigned long long address, unsigned value)
{
    SESSION(a);
    int status = check_address(space, address);
    if (!status) word(s, "reg", "", space, (long long)address, 1)->i = (int)value;
    return status;
}

EXPORT int GetUIntValue(api_t *a, int space, unsigned long long address, unsigned *value)
{
    SESSION(a);
    int status = check_address(space, address);
    if (!status) *value = (unsigned)read_word(s, "reg", "", space, (long long)address);
    return status;
}

EXPORT int QueryMeasurement(api_t *a, int space, unsigned long long address, long long count, int *values)
{
    SESSION(a);
    int status = check_address(space, address);
    for (long long n = 0; !status && n < count; n++) word(s, "reg", "", space, (long long)address + 4 * n, 1)->i = values[n];
    return status;
}

EXPORT int ReadMeasurementBuffer(api_t *a, int space, unsigned long long address, long long count, long long size, int *values,
                                 long long *actual, long long *first)
{
    SESSION(a);
    int status = check_address(space, address);
    if (status) return status;
    if (count > size) return fail(E_VALUE, "%lld elements do not fit a buffer of %lld.", count, size);
    for (long long n = 0; n < count; n++) values[n] = (int)read_word(s, "reg", "", space, (long long)address + 4 * n);
    *actual = count;
    *first = 0;
    return OK;
}

/* ---------------------------------------------------------------- calibration steps */

static int step(session_t *s, const char *name)
{
    int index;
    if (scope_of(s, name, &index) != 'Q') return fail(E_NAME, "'%s' is not a calibration step.", repcap_text(name));
    return OK;
}

static int set_param(api_t *a, const char *stepname, const char *name, char type, double r, long long i, const char *text)
{
    SESSION(a);
    int status = step(s, stepname);
    if (status) return status;
    value_t *v = put_named(s, "sp", stepname, name, type);
    v->r = r;
    v->i = i;
    if (text) v->s = strdup(text);
    return OK;
}

static int get_param(api_t *a, const char *stepname, const char *name, char type, value_t **out)
{
    SESSION(a);
    int status = step(s, stepname);
    if (status) return status;
    value_t *v = named(s, "sp", stepname, name);
    if (!v) return fail(E_NAME, "Step %s has no parameter '%s'.", stepname, repcap_text(name));
    if (v->type != type) return fail(E_VALUE, "Parameter '%s' of %s is of another type.", name, stepname);
    *out = v;
    return OK;
}

EXPORT int ConfigureNamedChannel(api_t *a, const char *st, const char *name, const char *value) { return set_param(a, st, name, 's', 0, 0, value ? value : ""); }
EXPORT int SetRealNamed(api_t *a, const char *st, const char *name, double value) { return set_param(a, st, name, 'r', value, 0, NULL); }
EXPORT int SetIntNamed(api_t *a, const char *st, const char *name, int value) { return set_param(a, st, name, 'i', 0, value, NULL); }
EXPORT int SetUShortNamed(api_t *a, const char *st, const char *name, unsigned short value) { return set_param(a, st, name, 'b', 0, value != 0, NULL); }

EXPORT int GetRealNamed(api_t *a, const char *st, const char *name, double *value)
{
    value_t *v;
    int status = get_param(a, st, name, 'r', &v);
    if (!status) *value = v->r;
    return status;
}

EXPORT int GetIntNamed(api_t *a, const char *st, const char *name, int *value)
{
    value_t *v;
    int status = get_param(a, st, name, 'i', &v);
    if (!status) *value = (int)v->i;
    return status;
}

EXPORT int GetUShortNamed(api_t *a, const char *st, const char *name, unsigned short *value)
{
    value_t *v;
    int status = get_param(a, st, name, 'b', &v);
    if (!status) *value = (unsigned short)v->i;
    return status;
}

EXPORT int SetStringNamed(api_t *a, const char *st, const char *name, int size, char *buffer)
{
    value_t *v;
    int status = get_param(a, st, name, 's', &v);
    return status ? status : give_text(v->s, size, buffer);
}

/* Executing a step sums its real parameters into Result and counts the execution. */
EXPORT int ClearChannel(api_t *a, const char *name)
{
    SESSION(a);
    char prefix[320];
    double sum = 0;
    int status = step(s, name);
    if (status) return status;
    if (!int_attr(s, name, 1150137, 1)) return fail(E_STATE, "Step %s is disabled.", name);
    snprintf(prefix, sizeof prefix, "sp:%s:", name);
    for (size_t k = 0; k < s->values.cap; k++) {
        entry_t *e = &s->values.e[k];
        if (e->key && !strncmp(e->key, prefix, strlen(prefix)) && e->v.type == 'r' && strcmp(e->key + strlen(prefix), "Result"))
            sum += e->v.r;
    }
    put_named(s, "sp", name, "Result", 'r')->r = sum;
    value_t *count = named(s, "sp", name, "Executions");
    long long executions = count ? count->i + 1 : 1;
    put_named(s, "sp", name, "Executions", 'i')->i = executions;
    return OK;
}

/* Characterizing a step writes its parameters to the data file. */
EXPORT int CheckChannelName(api_t *a, const char *name, const char *path)
{
    SESSION(a);
    char prefix[320];
    int status = step(s, name);
    if (status) return status;
    FILE *file = create_file(path);
    if (!file) return E_FILE;
    fprintf(file, "step %s\n", name);
    snprintf(prefix, sizeof prefix, "sp:%s:", name);
    for (size_t k = 0; k < s->values.cap; k++) {
        entry_t *e = &s->values.e[k];
        if (!e->key || strncmp(e->key, prefix, strlen(prefix))) continue;
        if (e->v.type == 'r') fprintf(file, "%s=%.17g\n", e->key + strlen(prefix), e->v.r);
        else if (e->v.type == 's') fprintf(file, "%s=%s\n", e->key + strlen(prefix), e->v.s);
        else fprintf(file, "%s=%lld\n", e->key + strlen(prefix), e->v.i);
    }
    fclose(file);
    return OK;
}

/* ---------------------------------------------------------------- private stores */

static const struct { const char *field; unsigned id; } store_fields[] = {
    { "BarCode", 1150060 }, { "PartNumber", 1150061 }, { "PartNumberRevision", 1150062 },
    { "SerialNumber", 1150063 }, { "ProductionDate", 1150064 }, { "TestDate", 1150065 },
};
#define STORE_FIELDS (sizeof store_fields / sizeof store_fields[0])

static int store(session_t *s, const char *name)
{
    int index;
    if (scope_of(s, name, &index) != 'P') return fail(E_NAME, "'%s' is not a private store.", repcap_text(name));
    return OK;
}

/* Copies the store's attributes into its image. */
EXPORT int EnableChannel(api_t *a, const char *name)
{
    SESSION(a);
    int status = store(s, name);
    if (status) return status;
    for (size_t k = 0; k < STORE_FIELDS; k++)
        put_named(s, "img", name, store_fields[k].field, 's')->s = strdup(string_attr(s, name, store_fields[k].id, ""));
    return OK;
}

/* Copies the store's image back into its attributes. */
EXPORT int DisableChannel(api_t *a, const char *name)
{
    SESSION(a);
    int status = store(s, name);
    if (status) return status;
    if (!named(s, "img", name, store_fields[0].field)) return fail(E_STATE, "Store %s holds no image.", name);
    for (size_t k = 0; k < STORE_FIELDS; k++) {
        value_t v = { .type = 's' };
        v.s = named(s, "img", name, store_fields[k].field)->s;
        write_value(s, name, store_fields[k].id, &v, 1);
    }
    return OK;
}

/* Writes a store's image, or without a store the EEPROM module image. */
EXPORT int ExportChannel(api_t *a, const char *name, const char *path)
{
    SESSION(a);
    if (!name || !*name) {
        const char *serial = string_attr(s, NULL, 1150058, "");
        if (!*serial) return fail(E_VALUE, "The EEPROM module needs a serial number.");
        FILE *file = create_file(path);
        if (!file) return E_FILE;
        fprintf(file, "Model=%s\nSerialNumber=%s\nOptions=%s\n", s->model->name, serial, string_attr(s, NULL, 1150059, ""));
        fclose(file);
        return OK;
    }
    int status = store(s, name);
    if (status) return status;
    if (!named(s, "img", name, store_fields[0].field)) return fail(E_STATE, "Store %s holds no image.", name);
    FILE *file = create_file(path);
    if (!file) return E_FILE;
    for (size_t k = 0; k < STORE_FIELDS; k++) fprintf(file, "%s=%s\n", store_fields[k].field, named(s, "img", name, store_fields[k].field)->s);
    fclose(file);
    return OK;
}

EXPORT int ImportChannel(api_t *a, const char *name, const char *path)
{
    SESSION(a);
    long long size;
    int status = store(s, name);
    if (status) return status;
    char *text = read_file(path, &size);
    if (!text) return E_FILE;
    char *values[STORE_FIELDS] = { 0 };
    char *saveptr;
    for (char *line = strtok_r(text, "\r\n", &saveptr); line; line = strtok_r(NULL, "\r\n", &saveptr)) {
        char *equals = strchr(line, '=');
        size_t k = 0;
        if (equals) { *equals = 0; while (k < STORE_FIELDS && strcmp(store_fields[k].field, line)) k++; }
        if (!equals || k == STORE_FIELDS) { free(text); return fail(E_VALUE, "'%s' is not a private store file.", path); }
        values[k] = equals + 1;
    }
    for (size_t k = 0; k < STORE_FIELDS; k++)
        put_named(s, "img", name, store_fields[k].field, 's')->s = strdup(values[k] ? values[k] : "");
    free(text);
    return OK;
}

/* ---------------------------------------------------------------- firmware and links */

static int load_image(session_t *s, const char *prefix, const char *name, char scope, const char *path)
{
    int index;
    long long size;
    if (scope_of(s, name, &index) != scope) return fail(E_NAME, "'%s' cannot take a firmware file.", repcap_text(name));
    char *text = read_file(path, &size);
    if (!text) return E_FILE;
    value_t *v = put_named(s, prefix, name, "", 'l');
    v->i = checksum(text) ^ size;
    free(text);
    return OK;
}

EXPORT int LockChannel(api_t *a, const char *device, const char *path) { SESSION(a); return load_image(s, "ldfw", device, 'L', path); }
EXPORT int UnlockChannel(api_t *a, const char *firmware, const char *path) { SESSION(a); return load_image(s, "fw", firmware, 'W', path); }

/* A link's receiver test passes when it was started on an enabled link. */
EXPORT int CheckChannelState(api_t *a, const char *link)
{
    SESSION(a);
    int index;
    if (scope_of(s, link, &index) != 'F') return fail(E_NAME, "'%s' is not a link.", repcap_text(link));
    return int_attr(s, link, 1150540, 1) && int_attr(s, link, 1150542, 0) == 1;
}

/* ---------------------------------------------------------------- private data lock */

EXPORT int GetDigitizerCount(api_t *a) { SESSION(a); s->datalock = 1; return OK; }
EXPORT int ReadDigitizerErrors(api_t *a) { SESSION(a); s->datalock = 0; return OK; }

/* ---------------------------------------------------------------- user firmware (FDK) */

static int device(session_t *s, const char *name)
{
    int index;
    if (scope_of(s, name, &index) != 'L') return fail(E_NAME, "'%s' is not a logic device.", repcap_text(name));
    return OK;
}

#define FDK(api) session_t *s = session_of(api); if (!s) return
#define FDK_DEVICE(api, name) FDK(api); if (device(s, name)) return

EXPORT void SetFdkLevel(api_t *a, int offset, int value)
{
    FDK(a);
    if (offset < 0 || offset % 4) { fail(E_VALUE, "Control register offset %d is not a 4-byte offset.", offset); return; }
    word(s, "ucr", "", 0, offset, 1)->i = value;
}

EXPORT int GetFdkChannel(api_t *a, int offset)
{
    session_t *s = session_of(a);
    if (!s) return 0;
    if (offset < 0 || offset % 4) return fail(E_VALUE, "Control register offset %d is not a 4-byte offset.", offset), 0;
    return (int)read_word(s, "ucr", "", 0, offset);
}

EXPORT void ResetFdk(api_t *a)
{
    FDK(a);
    if (s->segmenting) { fail(E_STATE, "Segmentation is already started."); return; }
    s->segmenting = 1;
}

EXPORT void CommitFdk(api_t *a)
{
    FDK(a);
    if (!s->segmenting) { fail(E_STATE, "Segmentation is not started."); return; }
    s->segmenting = 0;
}

/* Processing of a type runs until an acquisition completes, or until it is stopped. */
EXPORT void SetFdkMode(api_t *a, int type)
{
    FDK(a);
    if (type != 1 && type != 2) { fail(E_VALUE, "Processing type %d is unknown.", type); return; }
    s->processing |= 1 << type;
    s->processing_since = s->acquisitions;
}

EXPORT void SetFdkChannel(api_t *a, int type)
{
    FDK(a);
    if (type != 1 && type != 2) { fail(E_VALUE, "Processing type %d is unknown.", type); return; }
    if (!(s->processing & (1 << type))) { fail(E_STATE, "Processing type %d is not started.", type); return; }
    s->processing &= ~(1 << type);
}

static void stream_waveform(session_t *s, const char *dev, int stream, int count, const void *values, char elem)
{
    char name[32];
    if (stream < 0 || stream > 7) { fail(E_VALUE, "Stream %d is not a stream of %s.", stream, dev); return; }
    snprintf(name, sizeof name, "%d", stream);
    value_t *v = put_named(s, "ldsw", dev, name, 'a');
    v->elem = elem;
    v->n = count;
    v->a = calloc(count ? count : 1, sizeof(double));
    for (int n = 0; n < count; n++) v->a[n] = elem == 'h' ? ((const short *)values)[n] : ((const signed char *)values)[n];
}

EXPORT void FetchFdkShorts(api_t *a, const char *dev, int stream, int count, short *values)
{
    FDK_DEVICE(a, dev);
    stream_waveform(s, dev, stream, count, values, 'h');
}

EXPORT void FetchFdkBytes(api_t *a, const char *dev, int stream, int count, signed char *values)
{
    FDK_DEVICE(a, dev);
    stream_waveform(s, dev, stream, count, values, 'b');
}

/* Playback sends the written stream waveforms; it counts the samples played. */
EXPORT void ClearFdkChannel(api_t *a, const char *dev)
{
    FDK_DEVICE(a, dev);
    long long samples = 0;
    char name[32];
    for (int stream = 0; stream <= 7; stream++) {
        snprintf(name, sizeof name, "%d", stream);
        value_t *v = named(s, "ldsw", dev, name);
        if (v) samples += v->n;
    }
    if (!samples) { fail(E_STATE, "No stream waveform was written to %s.", dev); return; }
    value_t *played = named(s, "ldplay", dev, "");
    long long before = played ? played->i : 0;
    put_named(s, "ldplay", dev, "", 'l')->i = before + samples;
}

EXPORT void SetFdkLong(api_t *a, const char *dev, long long offset, int value)
{
    FDK_DEVICE(a, dev);
    if (offset < 0 || offset % 4) { fail(E_VALUE, "Register offset %lld is not a 4-byte offset.", offset); return; }
    word(s, "ldr", dev, 0, offset, 1)->i = value;
}

EXPORT int CheckFdkValue(api_t *a, const char *dev, long long offset)
{
    session_t *s = session_of(a);
    if (!s || device(s, dev)) return 0;
    if (offset < 0 || offset % 4) return fail(E_VALUE, "Register offset %lld is not a 4-byte offset.", offset), 0;
    return (int)read_word(s, "ldr", dev, 0, offset);
}

EXPORT void FetchFdkRecord(api_t *a, const char *dev, int id, long long start, long long count, int *values)
{
    FDK_DEVICE(a, dev);
    if (start < 0) { fail(E_VALUE, "Address %lld is negative.", start); return; }
    for (long long n = 0; n < count; n++) word(s, "ldi", dev, id, start + n, 1)->i = values[n];
}

EXPORT void FetchFdkTimes(api_t *a, const char *dev, int id, long long start, long long count, long long size, int *values,
                          long long *actual, long long *first)
{
    FDK_DEVICE(a, dev);
    if (start < 0 || count > size) { fail(E_VALUE, "%lld elements from %lld do not fit a buffer of %lld.", count, start, size); return; }
    for (long long n = 0; n < count; n++) values[n] = (int)read_word(s, "ldi", dev, id, start + n);
    *actual = count;
    *first = 0;
}

/* A core's version follows from the firmware loaded into the device, or the factory image. */
EXPORT void FetchFdkCounts(api_t *a, const char *dev, int core, int *version, int size, char *text)
{
    FDK_DEVICE(a, dev);
    if (core < 0 || core > 10) { fail(E_VALUE, "Core %d is unknown.", core); return; }
    value_t *image = named(s, "ldfw", dev, "");
    unsigned base = image ? (unsigned)image->i : checksum(s->model->name);
    int major = 1 + core % 3, minor = (int)((base + 7u * core) % 100);
    *version = major << 16 | minor;
    snprintf(text, size, "core %d v%d.%02d%s", core, major, minor, image ? " (loaded)" : "");
}

EXPORT void FetchFdkTimestamps(api_t *a, const char *dev, int buffer, long long *base, long long *limit)
{
    FDK_DEVICE(a, dev);
    value_t *first = word(s, "ldbb", dev, buffer, 0, 0), *last = word(s, "ldbl", dev, buffer, 0, 0);
    *base = first ? first->i : buffer * 0x10000000LL;
    *limit = last ? last->i : buffer * 0x10000000LL + 0x0FFFFFFF;
}

EXPORT void SetFdkRange(api_t *a, const char *dev, int buffer, long long base, long long limit)
{
    FDK_DEVICE(a, dev);
    if (base < 0 || limit < base) { fail(E_VALUE, "Buffer %d from 0x%llx to 0x%llx is not a range.", buffer, base, limit); return; }
    word(s, "ldbb", dev, buffer, 0, 1)->i = base;
    word(s, "ldbl", dev, buffer, 0, 1)->i = limit;
}
