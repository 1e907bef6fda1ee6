namespace RalvaVia
{
    /// <summary>
    /// Entry type; the message loop runs on this STA thread until the window closes.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any form is created so default visual styles and fonts apply.
            ApplicationConfiguration.Initialize();
            Application.Run(new Interface());
        }
    }
}
