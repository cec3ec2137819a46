namespace LANNOTRA
{
    // The record of one exchange with a module: what was asked, what came back, and what went wrong.
    public class CmdDebug
    {
        public string name;
        public string request = string.Empty;
        public string reply = string.Empty;
        public string error = string.Empty;

        public CmdDebug(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name + ": " + request + " -> " + reply + (error.Length > 0 ? " (" + error + ")" : "");
        }
    }
}
