/* Stand-in for the I-9093W encoder card driver (pac_i9093W.dll): every function that
   pac9093WNet/src/pac9093W.cs declares, on the shared card model of encoder_card.h. */
#include "encoder_card.h"

short pac_i9093W_GetFirmwareVersion(int slot) { return slot >= 0 && slot < SLOTS ? 0x0105 : -1; }
short pac_i9093W_GetLibVersion(void) { return 0x0102; }
void pac_i9093W_GetLibDate(char *libDate) { strcpy(libDate, __DATE__); }
short pac_i9093W_Init(int slot) { return card_init(slot); }
short pac_i9093W_SetMode(int slot, int ch, int mode) SET(mode, mode)
short pac_i9093W_GetMode(int slot, int ch, int *mode) GET(mode, c->mode)
short pac_i9093W_SetXOR(int slot, int ch, int xor_) SET(xor_, xor_)
short pac_i9093W_GetXOR(int slot, int ch, int *xor_) GET(xor_, c->xor_)
short pac_i9093W_SetPresetValue(int slot, int ch, int preset) SET(preset, preset)
short pac_i9093W_GetPresetValue(int slot, int ch, int *preset) GET(preset, c->preset)
short pac_i9093W_SetLowPassFilter(int slot, int ch, int filter) SET(filter, filter)
short pac_i9093W_GetLowPassFilter(int slot, int ch, int *filter) GET(filter, c->filter)
short pac_i9093W_Read32BitEncoder(int slot, int ch, int *value) GET(value, c->preset + (int)c->pos)
short pac_i9093W_ResetEncoder(int slot, int ch) SET(pos, 0)
short pac_i9093W_GetIndex(int slot, int ch, int *index) GET(index, turns(c))

/* A and B in quadrature, C high at the index mark of each turn. */
short pac_i9093W_GetLineStatus(int slot, int ch, int *a, int *b, int *cStatus)
{
    channel_t *c = chan(slot, ch);
    if (!c) return -1;
    int n = (int)c->pos, phase = ((n % 4) + 4) % 4;
    *a = phase == 1 || phase == 2;
    *b = phase >= 2;
    *cStatus = n % COUNTS_PER_TURN == 0;
    return 0;
}
