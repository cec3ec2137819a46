// Stand-in for the PAC backplane SDK that frm8KDIO calls: the I-8K cards in the slots. Each
// slot's DI is wired back to its DO, its DI counters count rising edges of that wiring, and
// its DI low-pass filter value is kept.
using System.Collections.Generic;

namespace LANNOTRA
{
    public class Platform
    {
        class Slot
        {
            public uint DO;
            public uint[] counts = new uint[32];
            public ushort lpf;
        }

        static Dictionary<short, Slot> slots = new Dictionary<short, Slot>();

        static Slot At(short slot)
        {
            Slot s;
            if (!slots.TryGetValue(slot, out s)) slots[slot] = s = new Slot();
            return s;
        }

        public static int Has_DI_Cnt(short slot) { return 1; }
        public static int Has_DI_LPF(short slot) { return 1; }

        public static void i8KWriteDO(short slot, short doCh, uint value)
        {
            Slot s = At(slot);
            uint rising = value & ~s.DO;
            for (int ch = 0; ch < doCh; ch++)
                if ((rising >> ch & 1) != 0) s.counts[ch]++;
            s.DO = value & Mask(doCh);
        }

        public static uint i8KReadDO(short slot) { return At(slot).DO; }

        public static uint i8KDI(short slot, short diCh)
        {
            return At(slot).DO & Mask(diCh);
        }

        static uint Mask(short channels) { return channels >= 32 ? uint.MaxValue : (1u << channels) - 1; }

        public static void Read_DI_Cnt(short slot, int ch, ref uint cnt) { cnt = At(slot).counts[ch]; }
        public static void Clear_DI_Cnt(short slot, short ch) { At(slot).counts[ch] = 0; }

        // 0: the filter is set by software (the form's Set button is on).
        public static void Read_DI_LPF_Switch(short slot, ref short lpfSwitch) { lpfSwitch = 0; }
        public static void Read_DI_LPF(short slot, ref ushort lpf) { lpf = At(slot).lpf; }
        public static void Set_DI_LPF(short slot, ushort lpf) { At(slot).lpf = lpf; }
    }
}
