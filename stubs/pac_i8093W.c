/* Stand-in for the I-8093W encoder card driver (pac_i8093W.dll): the functions that
   pac8093WNet/src/pac8093W.cs declares, on the shared card model of encoder_card.h. */
#include "encoder_card.h"

short pac_i8093W_GetFirmwareVersion(int slot) { return slot >= 0 && slot < SLOTS ? 0x0103 : -1; }
short pac_i8093W_GetLibVersion(void) { return 0x0101; }
short pac_i8093W_Init(int slot) { return card_init(slot); }
short pac_i8093W_SetMode(int slot, int ch, int mode) SET(mode, mode)
short pac_i8093W_GetMode(int slot, int ch, int *mode) GET(mode, c->mode)
short pac_i8093W_SetXOR(int slot, int ch, int xor_) SET(xor_, xor_)
short pac_i8093W_GetXOR(int slot, int ch, int *xor_) GET(xor_, c->xor_)
short pac_i8093W_SetPresetValue(int slot, int ch, int preset) SET(preset, preset)
short pac_i8093W_GetPresetValue(int slot, int ch, int *preset) GET(preset, c->preset)
short pac_i8093W_SetIndexLatch(int slot, int ch, int enable) SET(latch, enable)
short pac_i8093W_Read32BitEncoder(int slot, int ch, int *value) GET(value, c->preset + (int)c->pos)
short pac_i8093W_ResetEncoder(int slot, int ch) SET(pos, 0)
short pac_i8093W_GetIndex(int slot, int ch, int *index) GET(index, turns(c))
short pac_i8093W_ReadFreq(int slot, int ch, float *frequency) GET(frequency, c->mode ? (float)COUNTS_PER_SECOND : 0)

/* With the latch on, the count at the last index mark passed. */
short pac_i8093W_GetIndexLatch(int slot, int ch, int *enable, int *latchedIndex)
{
    channel_t *c = chan(slot, ch);
    if (!c) return -1;
    *enable = c->latch;
    *latchedIndex = c->latch ? c->preset + (int)(c->pos / COUNTS_PER_TURN) * COUNTS_PER_TURN : 0;
    return 0;
}
