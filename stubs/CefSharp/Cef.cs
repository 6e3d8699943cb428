// Stand-in for CefSharp's engine entry point (the browser engine is not rebuilt here).
namespace CefSharp
{
    /// <summary>
    /// Engine life cycle.
    /// </summary>
    public static class Cef
    {
        /// <summary>
        /// Ends the engine; the stand-in has nothing to release.
        /// </summary>
        public static void Shutdown()
        {
        }
    }
}
