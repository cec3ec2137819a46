namespace LANNOTRA
{
    // Texts and lists the screens show.
    public class Var
    {
        // Data formats, by the value of the format's bits 0-1.
        public static string[] formatString = { "Engineering Unit", "% of FSR", "2's Complement HEX", "Ohms" };

        // Analog input ranges, by type code.
        public static string[] gsRangeCode =
        {
            "+/-15 mV", "+/-50 mV", "+/-100 mV", "+/-500 mV", "+/-1 V", "+/-2.5 V", "+/-20 mA", "4~20 mA",
            "+/-10 V", "+/-5 V", "+/-1 V", "+/-500 mV", "+/-150 mV", "+/-20 mA"
        };

        public static string communicationConfigInfo = "The module's communication settings changed: connect to it again with the new settings.";
        public static string communicationConfigError = "The module did not take the configuration.";
        public static string possibleInitConfigInfo = "To change the address, baud rate or protocol, the module may need its INIT pin wired to ground while it powers up.";
        public static string ZTConfigInfo = "The sensors' configuration changed: rescan the channels to see it.";
    }
}
