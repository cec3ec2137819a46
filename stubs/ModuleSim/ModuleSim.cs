// Stand-in for an I/O module: a Modbus TCP server on 127.0.0.1. One table of 16-bit registers
// answers function codes 3, 4, 6 and 16, one table of bits answers 1, 2, 5 and 15, so what one
// request writes the next reads. It prints each request. On standard input, "r ADDRESS VALUE"
// sets a register and "b ADDRESS 0|1" a bit, as the module's inputs would.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public class ModuleSim
{
    public readonly ushort[] registers = new ushort[65536];
    public readonly bool[] bits = new bool[65536];
    public bool quiet;
    TcpListener listener;
    volatile bool stopped;

    public ModuleSim(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
    }

    public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

    public void Start()
    {
        listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
    }

    // Takes no more links, and answers each request on the open ones with exception 4, as a
    // failed module.
    public void Stop()
    {
        stopped = true;
        listener.Stop();
    }

    void Accept()
    {
        try
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }
        catch (SocketException) { }
        catch (ObjectDisposedException) { }
    }

    void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            try
            {
                while (true)
                {
                    byte[] head = Read(stream, 7);
                    byte[] pdu = Read(stream, ((head[4] << 8) | head[5]) - 1);
                    if (!quiet) Console.WriteLine("unit {0} function {1}: {2}", head[6], pdu[0], BitConverter.ToString(pdu, 1));
                    byte[] reply;
                    lock (this) reply = stopped ? Exception(pdu[0], 4) : Answer(pdu);
                    byte[] frame = new byte[7 + reply.Length];
                    Array.Copy(head, frame, 4);
                    frame[4] = (byte)((reply.Length + 1) >> 8);
                    frame[5] = (byte)(reply.Length + 1);
                    frame[6] = head[6];
                    reply.CopyTo(frame, 7);
                    stream.Write(frame, 0, frame.Length);
                }
            }
            catch (Exception) { }  // the link closed, or a request it can't parse: drop the link
        }
    }

    static byte[] Read(NetworkStream stream, int count)
    {
        byte[] buffer = new byte[Math.Max(count, 0)];
        for (int got = 0, n; got < count; got += n)
            if ((n = stream.Read(buffer, got, count - got)) == 0) throw new IOException("closed");
        return buffer;
    }

    byte[] Answer(byte[] pdu)
    {
        byte function = pdu[0];
        int address = pdu.Length >= 3 ? (pdu[1] << 8) | pdu[2] : -1;
        int value = pdu.Length >= 5 ? (pdu[3] << 8) | pdu[4] : -1;
        switch (function)
        {
            case 1:
            case 2:
                // Here a count outside 1 to 2000 gets exception 2, the same as a range past the
                // table end; the Modbus specification gives exception 3 for the count and keeps 2
                // for the address.
                if (value < 1 || value > 2000 || address + value > bits.Length) return Exception(function, 2);
                byte[] packed = new byte[2 + (value + 7) / 8];
                packed[0] = function;
                packed[1] = (byte)((value + 7) / 8);
                for (int i = 0; i < value; i++)
                    if (bits[address + i]) packed[2 + i / 8] |= (byte)(1 << (i % 8));
                return packed;
            case 3:
            case 4:
                if (value < 1 || value > 125 || address + value > registers.Length) return Exception(function, 2);
                byte[] words = new byte[2 + 2 * value];
                words[0] = function;
                words[1] = (byte)(2 * value);
                for (int i = 0; i < value; i++)
                {
                    words[2 + 2 * i] = (byte)(registers[address + i] >> 8);
                    words[3 + 2 * i] = (byte)registers[address + i];
                }
                return words;
            case 5:
                if (value != 0 && value != 0xFF00) return Exception(function, 3);
                bits[address] = value == 0xFF00;
                return Echo(pdu);
            case 6:
                registers[address] = (ushort)value;
                return Echo(pdu);
            case 15:
                // Writes have no upper count here, whereas the Modbus specification limits
                // function 15 to 1968 bits and function 16 to 123 registers and answers a larger
                // count with exception 3.
                if (value < 1 || address + value > bits.Length || pdu.Length < 6 + (value + 7) / 8) return Exception(function, 2);
                for (int i = 0; i < value; i++)
                    bits[address + i] = ((pdu[6 + i / 8] >> (i % 8)) & 1) == 1;
                return Echo(pdu);
            case 16:
                if (value < 1 || address + value > registers.Length || pdu.Length < 6 + 2 * value) return Exception(function, 2);
                for (int i = 0; i < value; i++)
                    registers[address + i] = (ushort)((pdu[6 + 2 * i] << 8) | pdu[7 + 2 * i]);
                return Echo(pdu);
            default:
                return Exception(function, 1);
        }
    }

    static byte[] Echo(byte[] pdu)
    {
        byte[] reply = new byte[5];
        Array.Copy(pdu, reply, 5);
        return reply;
    }

    static byte[] Exception(byte function, byte code)
    {
        return new byte[] { (byte)(function | 0x80), code };
    }

    public static void Main(string[] args)
    {
        ModuleSim sim = new ModuleSim(args.Length > 0 ? int.Parse(args[0]) : 5020);
        sim.Start();
        Console.WriteLine("module on 127.0.0.1:" + sim.Port);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] word = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (word.Length != 3) continue;
            lock (sim)
            {
                if (word[0] == "r") sim.registers[int.Parse(word[1])] = (ushort)int.Parse(word[2]);
                else if (word[0] == "b") sim.bits[int.Parse(word[1])] = word[2] == "1";
            }
        }
        Thread.Sleep(Timeout.Infinite);
    }
}
