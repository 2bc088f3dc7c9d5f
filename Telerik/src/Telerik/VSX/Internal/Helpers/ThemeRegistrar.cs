namespace Telerik.VSX.Internal.Helpers
{
    /// <summary>
    /// Registers the themes of the themed control library before its controls are created. The
    /// library in use here has no themes to register, so there is nothing to do.
    /// </summary>
    public static class ThemeRegistrar
    {
        public static void EnsureThemesRegistered()
        {
        }
    }
}
