/*
 * Command-line host for the library's screens. Main parses name=value arguments into a CIO and its
 * module, looks up the named class in this assembly, and either runs it as an IPlugin or hosts it
 * as a UserControl in a form. Exception and activation events are routed to the console before
 * anything runs. A bad argument or an unknown class ends with exit code 2.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace LANNOTRA
{
    // The host's part: mono LANNOTRA.exe <Class> [name=value ...]
    public class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: LANNOTRA.exe <Class> [name=value ...]");
                return 2;
            }
            CIO io = new CIO();
            try
            {
                // Parses the arguments after the class name; the first bad one stops parsing.
                for (int i = 1; i < args.Length; i++)
                {
                    int eq = args[i].IndexOf('=');
                    // An argument with no '=' or with '=' at its start is rejected.
                    if (eq <= 0) throw new FormatException("'" + args[i] + "' is not name=value");
                    Set(io, args[i].Substring(0, eq), args[i].Substring(eq + 1));
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("bad value: " + e.Message);
                return 2;
            }
            Type type = typeof(Program).Assembly.GetType("LANNOTRA." + args[0]);
            // Only IPlugin classes and UserControls can be run, and a name outside the LANNOTRA
            // namespace of this assembly is not found.
            if (type == null || !(typeof(IPlugin).IsAssignableFrom(type) || typeof(UserControl).IsAssignableFrom(type)))
            {
                Console.Error.WriteLine("unknown class: " + args[0]);
                return 2;
            }
            EventCenter.ExceptionEvent += delegate (string source, string msg) { Console.Error.WriteLine(source + ": " + msg); };
            EventCenter.Activated += delegate (string ID, IntPtr handle) { Console.WriteLine(ID + " activated"); };
            // A class that is both an IPlugin and a UserControl is run as a plugin.
            if (typeof(IPlugin).IsAssignableFrom(type))
                ((IPlugin)Activator.CreateInstance(type)).Execute(io, io.isOffline);
            else
                Host(type, io);
            return 0;
        }

        // Shows a control in a plain form, calls its update method on a timer and prints the
        // config events that are not debug, as a host form does.
        static void Host(Type type, CIO io)
        {
            // Uses the first public constructor: io goes first, the second parameter gets the
            // offline flag, and any later ones get false.
            ConstructorInfo make = type.GetConstructors()[0];
            object[] args = new object[make.GetParameters().Length];
            args[0] = io;
            for (int i = 1; i < args.Length; i++) args[i] = i == 1 && io.isOffline;
            UserControl control = (UserControl)make.Invoke(args);
            MethodInfo update = null;
            // Takes a parameterless Update method declared on the class itself. With several, the
            // last one listed wins; with none, the timer ticks idle.
            foreach (MethodInfo method in type.GetMethods())
                if (method.Name.StartsWith("Update") && method.DeclaringType == type && method.GetParameters().Length == 0) update = method;
            EventCenter.doConfigEvent += delegate (int grade, string title, string message) { if (grade != 0) Console.WriteLine(title + ": " + message); };
            Form form = new Form();
            form.Text = io.module.ID + " " + type.Name;
            form.AutoSize = true;
            form.Controls.Add(control);
            Timer timer = new Timer();
            timer.Interval = 500;
            // The Forms timer ticks on the UI thread every 500 ms, so the update runs on the
            // thread that owns the controls.
            if (update != null) timer.Tick += delegate { update.Invoke(control, null); };
            // Starting on Load and stopping on FormClosing keeps updates off a form that is not
            // shown yet or is closing.
            form.Load += delegate { timer.Start(); };
            form.FormClosing += delegate { timer.Stop(); };
            Application.Run(form);
        }

        static void Set(CIO io, string name, string value)
        {
            switch (name)
            {
                case "ID": io.module.ID = value; break;
                // Parsing as hex only rejects non-hex values, and the text itself is stored: 1A
                // passes, 1G throws.
                case "Firmware": Convert.ToInt32(value, 16); io.module.Firmware = value; break;
                case "diCh": io.module.diCh = short.Parse(value); break;
                case "doCh": io.module.doCh = short.Parse(value); break;
                case "aiCh": io.module.aiCh = short.Parse(value); break;
                case "pwmCh": io.module.pwmCh = short.Parse(value); break;
                case "cfCh": io.module.cfCh = short.Parse(value); break;
                case "remote8K": io.module.remote8K = Flag(value); break;
                case "ru87K": io.module.ru87K = Flag(value); break;
                case "autoConfig": io.module.autoConfig = Flag(value); break;
                case "host": io.host = value; break;
                // ushort.Parse limits the port to 0 through 65535.
                case "port": io.port = ushort.Parse(value); break;
                case "address": io.netAddress = byte.Parse(value); break;
                case "slot": io.slotLocate = short.Parse(value); break;
                case "protocol": io.useProtocol = short.Parse(value); break;
                case "debug": io.ifDebug = int.Parse(value); break;
                case "offline": io.isOffline = Flag(value); break;
                case "remote": io.isRemote = Flag(value); break;
                case "log": Utility.LogProtocol = Flag(value); break;
                case "ini": OffLineIO.iniPath = value; break;
                default: throw new ArgumentException("unknown name '" + name + "'");
            }
        }

        /// <summary>
        /// Accepts exactly 1, true, 0 or false. Values such as True or yes throw, and Main reports
        /// them as a bad value.
        /// </summary>
        static bool Flag(string value)
        {
            if (value == "1" || value == "true") return true;
            if (value == "0" || value == "false") return false;
            throw new FormatException("'" + value + "' is not 0 or 1");
        }
    }
}
