using System;

namespace LANNOTRA.Tests
{
    // A ModuleSim on a free port and a CIO linked to it.
    class Module : IDisposable
    {
        public readonly ModuleSim sim = new ModuleSim(0);
        public readonly CIO io = new CIO();

        public Module(string id)
        {
            sim.quiet = true;
            sim.Start();
            io.module.ID = id;
            io.host = "127.0.0.1";
            io.port = sim.Port;
        }

        public void Dispose()
        {
            sim.Stop();
        }
    }
}
