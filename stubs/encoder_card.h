/* Stand-in for the encoder cards' hardware, shared by the pac_i9093W and pac_i8093W stand-in
   drivers: per slot three channels, each watching a shaft that turns at a fixed rate while the
   channel counts (any mode but 0, "Stop"); XOR reverses the counting direction. */
#include <string.h>
#include <time.h>

#define SLOTS 16
#define CHANNELS 3
#define COUNTS_PER_SECOND 100.0
#define COUNTS_PER_TURN 1000

typedef struct
{
    int mode, xor_, preset, filter, latch;
    double pos, last;
} channel_t;

static channel_t card[SLOTS][CHANNELS];
static int ready[SLOTS];

static double now_s(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

static int card_init(int slot)
{
    if (slot < 0 || slot >= SLOTS) return -1;
    if (!ready[slot])
    {
        for (int ch = 0; ch < CHANNELS; ch++)
        {
            memset(&card[slot][ch], 0, sizeof(channel_t));
            card[slot][ch].mode = 3;
            card[slot][ch].last = now_s();
        }
        ready[slot] = 1;
    }
    return 0;
}

/* The channel brought up to now, or 0 for a slot not initialised or a channel out of range. */
static channel_t *chan(int slot, int ch)
{
    if (slot < 0 || slot >= SLOTS || !ready[slot] || ch < 0 || ch >= CHANNELS) return 0;
    channel_t *c = &card[slot][ch];
    double t = now_s();
    if (c->mode) c->pos += (c->xor_ ? -1 : 1) * COUNTS_PER_SECOND * (t - c->last);
    c->last = t;
    return c;
}

static int turns(channel_t *c)
{
    int n = (int)(c->pos / COUNTS_PER_TURN);
    return n < 0 ? -n : n;
}

#define SET(field, value) { channel_t *c = chan(slot, ch); if (!c) return -1; c->field = value; return 0; }
#define GET(out, value) { channel_t *c = chan(slot, ch); if (!c) return -1; *(out) = value; return 0; }
