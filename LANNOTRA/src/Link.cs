/*
 * Speaks Modbus TCP for CIO. Request frames a request, connects when there is no live connection,
 * reads the reply head and body, and sorts the result into data, an exception code or -1. Every
 * exchange is kept by command name in usedCmds and sent as a config event, and SaveServiceCmd
 * writes the kept ones out as CSV. Any thrown error closes the connection, so the next request
 * reconnects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace LANNOTRA
{
    // The link to the module: Modbus TCP to host:port, unit id netAddress.
    public partial class CIO
    {
        public string host;
        public int port = 502;
        public byte netAddress = 1;
        public int timeout = 1000;  // ms to connect and to wait for a reply

        TcpClient client;
        /// <summary>
        /// Counts requests for the transaction id and wraps from 65535 to 0.
        /// </summary>
        ushort transaction;
        // The last exchange of each command, for SaveServiceCmd.
        Dictionary<string, CmdDebug> usedCmds = new Dictionary<string, CmdDebug>();

        // Sends one request (function code, then data) and returns 0 with the reply's data after
        // the function code, the module's exception code, or -1 when no reply or a bad one comes.
        internal short Request(ref CmdDebug cmd, byte function, byte[] data, ref byte[] reply)
        {
            short err = -1;
            // Seven-byte MBAP header, then the function code, then the data; bytes 2 and 3, the
            // protocol id, stay 0.
            byte[] frame = new byte[8 + data.Length];
            transaction++;
            frame[0] = (byte)(transaction >> 8); frame[1] = (byte)transaction;
            // The length counts the unit id, the function code and the data, so a 4-byte read
            // request gives 6.
            frame[4] = (byte)((data.Length + 2) >> 8); frame[5] = (byte)(data.Length + 2);
            frame[6] = netAddress; frame[7] = function;
            Array.Copy(data, 0, frame, 8, data.Length);
            cmd.request = Hex(frame, frame.Length);
            cmd.reply = string.Empty;
            cmd.error = string.Empty;
            try
            {
                if (host == null) throw new IOException("no host to link to");
                if (client == null || !client.Connected) Connect();
                NetworkStream stream = client.GetStream();
                stream.Write(frame, 0, frame.Length);
                byte[] head = ReadFully(stream, 7);
                // The length field includes the unit id already read with the head, so the body is
                // the function code plus its data.
                byte[] body = ReadFully(stream, ((head[4] << 8) | head[5]) - 1);
                cmd.reply = Hex(head, 7) + " " + Hex(body, body.Length);
                // A wrong transaction id or function code leaves err at -1.
                if (head[0] != frame[0] || head[1] != frame[1] || (body[0] & 0x7F) != function)
                    cmd.error = "reply does not match the request";
                else if ((body[0] & 0x80) != 0)
                {
                    // Exception replies set the high bit of the function code, so 0x83 followed by
                    // code 2 returns 2.
                    err = body.Length > 1 ? body[1] : (short)-1;
                    cmd.error = "exception " + err;
                }
                else
                {
                    reply = new byte[body.Length - 1];
                    Array.Copy(body, 1, reply, 0, reply.Length);
                    err = 0;
                }
            }
            catch (Exception e)
            {
                cmd.error = e.Message;
                // Dropping the connection makes the next Request connect again.
                Close();
            }
            // Only the latest exchange for each command name is kept.
            usedCmds[cmd.name] = cmd;
            EventCenter.ConfigEvent(err == 0 ? 0 : 4, cmd.name, cmd.request + " => " + (err == 0 ? cmd.reply : cmd.error));
            return err;
        }

        void Connect()
        {
            Close();
            client = new TcpClient();
            IAsyncResult pending = client.BeginConnect(host, port, null, null);
            if (!pending.AsyncWaitHandle.WaitOne(timeout))
                throw new IOException("no answer from " + host + ":" + port);
            client.EndConnect(pending);
            // A read that waits longer than timeout throws, and Request turns that into -1.
            client.ReceiveTimeout = timeout;
        }

        void Close()
        {
            if (client != null) client.Close();
            client = null;
        }

        static byte[] ReadFully(NetworkStream stream, int count)
        {
            if (count < 1) throw new IOException("bad reply length");
            byte[] buffer = new byte[count];
            // Read returns 0 only once the peer has closed, which ends the loop with an error.
            for (int got = 0, n; got < count; got += n)
                if ((n = stream.Read(buffer, got, count - got)) == 0) throw new IOException("link closed");
            return buffer;
        }

        static string Hex(byte[] bytes, int count)
        {
            return BitConverter.ToString(bytes, 0, count).Replace('-', ' ');
        }

        // Writes the commands used so far, one line each, to path/file.
        public void SaveServiceCmd(string path, string file, string ID)
        {
            Directory.CreateDirectory(path);
            StringBuilder csv = new StringBuilder("Module,Command,Request,Reply,Error\r\n");
            // Commas in the name and error are blanked so that each line keeps five fields.
            foreach (CmdDebug cmd in usedCmds.Values)
                csv.AppendFormat("{0},{1},{2},{3},{4}\r\n", ID, cmd.name.Replace(',', ' '), cmd.request, cmd.reply, cmd.error.Replace(',', ' '));
            File.WriteAllText(Path.Combine(path, file), csv.ToString());
        }
    }
}
