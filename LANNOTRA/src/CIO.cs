namespace LANNOTRA
{
    // What the host knows of one module.
    public class ModuleInfo
    {
        public string ID = string.Empty;
        public string Firmware = "0";   // hex text, e.g. "A105"
        public short diCh, doCh, aiCh, pwmCh, cfCh;
        public bool remote8K, ru87K, autoConfig;
    }

    // One module and the way to reach it.
    public partial class CIO
    {
        public ModuleInfo module = new ModuleInfo();
        public short slotLocate = -1;
        public bool isOffline, isRemote, wdtTimeout;
        public int ifDebug;
        public short useProtocol, remoteProtocol, useInterface, usePort;
        public byte TT, FF;
        public byte baudCode = 10;   // 3..10: 1200..115200 baud
    }
}
