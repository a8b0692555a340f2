/* Stand-in for Windows' spooler (winspool.drv) as the set-up program (SetUp) calls it: OpenPrinter
 * on ",XcvMonitor Local Port", ClosePrinter, and XcvDataW with "AddPort" and "DeletePort". The
 * ports of the Local Port monitor are kept here, in this process: AddPort adds the name it is
 * given and refuses one already there; DeletePort (DeletePortData, first field the port name)
 * removes an existing one and refuses a missing one. As on Windows, XcvDataW returns FALSE only
 * when the call cannot reach the monitor; the monitor's own refusal comes back in *status.
 * Built as libwinspool.drv.so beside the program, where Mono finds it for DllImport("winspool.drv"). */
#include <stdio.h>
#include <string.h>

typedef unsigned short wchar16;
#define MAX_PORTS 64
#define NAME_LEN 64
#define ERROR_NOT_ENOUGH_MEMORY 8
#define ERROR_INVALID_PARAMETER 87
#define ERROR_ALREADY_EXISTS 183
#define ERROR_UNKNOWN_PORT 1796

static wchar16 ports[MAX_PORTS][NAME_LEN];
static int port_count;
static int monitor_handle;

static int find(const wchar16 *name)
{
    int i, k;
    for (i = 0; i < port_count; i++) {
        for (k = 0; k < NAME_LEN && ports[i][k] == name[k] && name[k]; k++) ;
        if (k < NAME_LEN && ports[i][k] == name[k]) return i;
    }
    return -1;
}

int OpenPrinter(const char *name, void **handle, void *defaults)
{
    if (!name || strcmp(name, ",XcvMonitor Local Port") != 0) { *handle = 0; return 0; }
    *handle = &monitor_handle;
    return 1;
}

int OpenPrinterA(const char *name, void **handle, void *defaults) { return OpenPrinter(name, handle, defaults); }

int ClosePrinter(void *handle) { return handle == &monitor_handle; }

static int is(const wchar16 *s, const char *ascii)
{
    while (*ascii && *s == (wchar16)*ascii) { s++; ascii++; }
    return *s == 0 && *ascii == 0;
}

int XcvDataW(void *handle, const wchar16 *data_name, const void *input, unsigned input_size,
             void **output, unsigned output_size, unsigned *needed, unsigned *status)
{
    const wchar16 *name = (const wchar16 *)input; /* AddPort: the name; DeletePort: DeletePortData */
    int at, k;
    *needed = 0;
    if (output) *output = 0;
    if (handle != &monitor_handle || !input) { *status = ERROR_INVALID_PARAMETER; return 0; }
    at = find(name);
    if (is(data_name, "AddPort")) {
        if (at >= 0) { *status = ERROR_ALREADY_EXISTS; return 1; }
        if (port_count == MAX_PORTS) { *status = ERROR_NOT_ENOUGH_MEMORY; return 1; }
        for (k = 0; k < NAME_LEN - 1 && name[k]; k++) ports[port_count][k] = name[k];
        ports[port_count++][k] = 0;
    } else if (is(data_name, "DeletePort")) {
        if (at < 0) { *status = ERROR_UNKNOWN_PORT; return 1; }
        memmove(ports[at], ports[at + 1], sizeof ports[0] * (port_count - at - 1));
        port_count--;
    } else {
        *status = ERROR_INVALID_PARAMETER;
        return 0;
    }
    *status = 0;
    return 1;
}
