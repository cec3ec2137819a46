/* Stand-in for the I-9028W analog output card driver (pac_i9028W.dll): every function that
   pac9028WNet/src/pac9028W.cs declares. Per slot eight channels, each with its output, power-on and safe
   values and their gains; the module watchdog; FRAM bytes per block and address. A value and
   its hex code are one setting: hex = value / full scale of the gain * 32767. Gains 0..5 are
   +/-10 V, +/-5 V, 0~10 V, 0~5 V, 0~20 mA and 4~20 mA (full scale 10, 5, 10, 5, 20, 20). */
#include <string.h>
#include <time.h>

#define SLOTS 16
#define CHANNELS 8
#define BLOCKS 8
#define BLOCK_BYTES 256

static const float full_scale[] = { 10, 5, 10, 5, 20, 20 };
#define GAINS (int)(sizeof full_scale / sizeof full_scale[0])

typedef struct { short gain, hex; } setting_t;
enum { AO, POWER_ON, SAFE };
typedef struct
{
    int ready;
    setting_t set[3][CHANNELS]; /* AO, POWER_ON, SAFE */
    short power_type, wdt_enable, wdt_timed_out;
    unsigned wdt_timeout_ms;
    int wdt_overwrite;
    double wdt_last;
    unsigned char fram[BLOCKS][BLOCK_BYTES];
} card_t;

static card_t card[SLOTS];

static double now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1e3 + t.tv_nsec / 1e6;
}

static card_t *at(int slot) { return slot >= 0 && slot < SLOTS && card[slot].ready ? &card[slot] : 0; }

static setting_t *setting(int kind, int slot, int ch)
{
    card_t *c = at(slot);
    return c && ch >= 0 && ch < CHANNELS ? &c->set[kind][ch] : 0;
}

static short to_hex(int gain, float value)
{
    float v = value / full_scale[gain] * 32767;
    return (short)(v > 32767 ? 32767 : v < -32768 ? -32768 : v);
}

static short put(setting_t *s, int gain, short hex)
{
    if (!s || gain < 0 || gain >= GAINS) return -1;
    s->gain = (short)gain;
    s->hex = hex;
    return 0;
}

static void get(setting_t *s, short *gain, short *hex) { if (s) { *gain = s->gain; *hex = s->hex; } }
static void get_value(setting_t *s, short *gain, float *value)
{
    if (s) { *gain = s->gain; *value = s->hex * full_scale[s->gain] / 32767; }
}

short pac_i9028W_GetLibVersion(void) { return 0x0101; }
void pac_i9028W_GetLibDate(char *libDate) { strcpy(libDate, __DATE__); }
short pac_i9028W_GetFirmwareVersion(int slot, short *firmware) { if (!at(slot)) return -1; *firmware = 0x0102; return 0; }

void pac_i9028W_ReadAO_GainOffset(int slot, int ch, short gain, unsigned short *gVal, short *oVal)
{
    if (!setting(AO, slot, ch) || gain < 0 || gain >= GAINS) return;
    *gVal = 0x8000; /* unity: the stand-in is calibrated exactly */
    *oVal = 0;
}

short pac_i9028W_Init(int slot)
{
    if (slot < 0 || slot >= SLOTS) return -1;
    if (!card[slot].ready)
    {
        memset(&card[slot], 0, sizeof(card_t));
        card[slot].ready = 1;
        card[slot].wdt_last = now_ms();
    }
    /* power-up: the outputs take their power-on values */
    memcpy(card[slot].set[AO], card[slot].set[POWER_ON], sizeof card[slot].set[AO]);
    return 0;
}

short pac_i9028W_GetPowerOnBlock(int slot) { card_t *c = at(slot); return c ? c->power_type : -1; }
short pac_i9028W_SetPowerOnConfig(int slot, short powerType) { card_t *c = at(slot); if (!c) return -1; c->power_type = powerType; return 0; }
short pac_i9028W_PowerUpStatus(int slot) { return at(slot) ? 0 : -1; }

short pac_i9028W_WriteAO(int slot, int ch, int gain, float v) { return gain >= 0 && gain < GAINS ? put(setting(AO, slot, ch), gain, to_hex(gain, v)) : -1; }
void pac_i9028W_ReadAO(int slot, int ch, short *gain, float *v) { get_value(setting(AO, slot, ch), gain, v); }
short pac_i9028W_WritePowerOn(int slot, int ch, short gain, float v) { return gain >= 0 && gain < GAINS ? put(setting(POWER_ON, slot, ch), gain, to_hex(gain, v)) : -1; }
void pac_i9028W_ReadPowerOn(int slot, int ch, short *gain, float *v) { get_value(setting(POWER_ON, slot, ch), gain, v); }
short pac_i9028W_WriteSafe(int slot, int ch, short gain, float v) { return gain >= 0 && gain < GAINS ? put(setting(SAFE, slot, ch), gain, to_hex(gain, v)) : -1; }
void pac_i9028W_ReadSafe(int slot, int ch, short *gain, float *v) { get_value(setting(SAFE, slot, ch), gain, v); }
short pac_i9028W_WriteAOHex(int slot, int ch, int gain, short hex) { return put(setting(AO, slot, ch), gain, hex); }
void pac_i9028W_ReadAOHex(int slot, int ch, short *gain, short *hex) { get(setting(AO, slot, ch), gain, hex); }
short pac_i9028W_WritePowerOnHex(int slot, int ch, short gain, short hex) { return put(setting(POWER_ON, slot, ch), gain, hex); }
void pac_i9028W_ReadPowerOnHex(int slot, int ch, short *gain, short *hex) { get(setting(POWER_ON, slot, ch), gain, hex); }
short pac_i9028W_WriteSafeHex(int slot, int ch, short gain, short hex) { return put(setting(SAFE, slot, ch), gain, hex); }
void pac_i9028W_ReadSafeHex(int slot, int ch, short *gain, short *hex) { get(setting(SAFE, slot, ch), gain, hex); }

short pac_i9028W_SetModuleWDTConfig(int slot, short enStatus, unsigned wdtTimeout, int ifWDT_Overwrite)
{
    card_t *c = at(slot);
    if (!c) return -1;
    c->wdt_enable = enStatus;
    c->wdt_timeout_ms = wdtTimeout;
    c->wdt_overwrite = ifWDT_Overwrite;
    c->wdt_last = now_ms();
    return 0;
}

short pac_i9028W_GetModuleWDTConfig(int slot, short *enStatus, unsigned *wdtTimeout, int *ifWDT_Overwrite)
{
    card_t *c = at(slot);
    if (!c) return -1;
    *enStatus = c->wdt_enable;
    *wdtTimeout = c->wdt_timeout_ms;
    *ifWDT_Overwrite = c->wdt_overwrite;
    return 0;
}

/* 1 once the host let the watchdog run out; the outputs then hold their safe values. */
short pac_i9028W_GetModuleWDTStatus(int slot)
{
    card_t *c = at(slot);
    if (!c) return -1;
    if (c->wdt_enable && !c->wdt_timed_out && now_ms() - c->wdt_last > c->wdt_timeout_ms)
    {
        c->wdt_timed_out = 1;
        memcpy(c->set[AO], c->set[SAFE], sizeof c->set[AO]);
    }
    return c->wdt_timed_out;
}

void pac_i9028W_ResetModuleWDT(int slot) { card_t *c = at(slot); if (c) { c->wdt_timed_out = 0; c->wdt_last = now_ms(); } }
void pac_i9028W_RefreshModuleWDT(int slot) { card_t *c = at(slot); if (c) c->wdt_last = now_ms(); }

short pac_i9028W_FRAM_WriteByte(int slot, int block, int address, unsigned char data)
{
    card_t *c = at(slot);
    if (!c || block < 0 || block >= BLOCKS || address < 0 || address >= BLOCK_BYTES) return -1;
    c->fram[block][address] = data;
    return 0;
}

short pac_i9028W_FRAM_ReadByte(int slot, int block, int address, unsigned char *data)
{
    card_t *c = at(slot);
    if (!c || block < 0 || block >= BLOCKS || address < 0 || address >= BLOCK_BYTES) return -1;
    *data = c->fram[block][address];
    return 0;
}
