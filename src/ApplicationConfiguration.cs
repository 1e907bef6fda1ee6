namespace RalvaVia
{
    /// <summary>
    /// The application's start-up defaults; the Windows Forms SDK generates this class for .NET 6 and
    /// later, so for net48 the project holds its own.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
