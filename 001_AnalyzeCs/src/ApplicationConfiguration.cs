using System.Windows.Forms;

#pragma warning disable IDE1006 // NamingConventions
namespace AnalyzeCs
{
    internal static class ApplicationConfiguration
    {
        /// <summary>
        /// 既定のApplicationの設定を行います。
        /// </summary>
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            // This throws if called after the first window exists, so Initialize must run first in
            // Main.
            Application.SetCompatibleTextRenderingDefault(false);
#if NET
            Application.SetHighDpiMode(HighDpiMode.SystemAware);
#endif
        }
    }
}
