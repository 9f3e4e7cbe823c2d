/*
 * Stand-in for the vendor's native library "dal", which drives a network audio device and
 * can't be had here. It keeps the token, answers the interfaces from this machine's network
 * interfaces and tracks whether the engine runs; no audio flows, so no block is ever skipped.
 * Built with gcc into libdal.so by stubs/dal/dal.targets.
 */
#include <net/if.h>
#include <stdbool.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

static char *token;
static bool running;

void DalSetToken(const char *value)
{
    free(token);
    token = value ? strdup(value) : NULL;
}

int DalGetNumInterfaces(void)
{
    struct if_nameindex *list = if_nameindex();
    int count = 0;
    if (list == NULL)
        return 0;
    while (list[count].if_index != 0)
        count++;
    if_freenameindex(list);
    return count;
}

/* The system's index of interface number nID, or -1 when there is no such interface. */
int DalGetInterfaceIndex(int nID)
{
    struct if_nameindex *list = if_nameindex();
    int index = -1;
    if (list == NULL)
        return -1;
    for (int i = 0; list[i].if_index != 0; i++)
        if (i == nID)
            index = (int)list[i].if_index;
    if_freenameindex(list);
    return index;
}

bool DalInit(const char *name, int nInterface, int nRxChannels, int nTxChannels,
             int nSampleRate, int nBlockSize, int nLatency)
{
    if (running || token == NULL || name == NULL || name[0] == '\0' ||
        nInterface < 0 || nInterface >= DalGetNumInterfaces())
        return false;
    running = true;
    return true;
}

/* Stops the engine; says whether it was running. */
bool DalExit(void)
{
    bool was_running = running;
    running = false;
    return was_running;
}

uint32_t DalSkipped(void)
{
    return 0;
}
