using System.Reflection;

namespace LANNOTRA
{
    // The module description's library, as the About pages list it.
    public class IOModule
    {
        public static string assemName = typeof(CIO).Assembly.GetName().Name;
        public static string assemVer = typeof(CIO).Assembly.GetName().Version.ToString();
    }
}
