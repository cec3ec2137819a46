namespace LANNOTRA
{
    // A module screen: opens the module's form for the module that io describes.
    public interface IPlugin
    {
        void Execute(CIO io, bool ifOffline);
    }
}
