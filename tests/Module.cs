using System;
using System.Net;
using System.Net.Sockets;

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

        // A CIO linked to a port where no module answers.
        public static CIO Nowhere(string id)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            CIO io = new CIO();
            io.module.ID = id;
            io.host = "127.0.0.1";
            io.port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return io;
        }

        // An IEEE float as the module keeps it: two registers, high word first.
        public static ushort[] Words(float value)
        {
            uint bits = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
            return new ushort[] { (ushort)(bits >> 16), (ushort)bits };
        }

        public ushort[] Registers(int from, int count)
        {
            ushort[] part = new ushort[count];
            Array.Copy(sim.registers, from, part, 0, count);
            return part;
        }

        public void Dispose()
        {
            sim.Stop();
        }
    }
}
