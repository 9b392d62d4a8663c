/*
 * Downloads the ChromeDriver that fits the installed Chrome for x64 and copies it into the working
 * directory. It then writes the outcome to rchd.res: "ok" on success, or the exception text on
 * failure.
 */
using System;
using System.IO;
using System.Text;
using WebDriverManager;
using WebDriverManager.DriverConfigs;
using WebDriverManager.DriverConfigs.Impl;
using WebDriverManager.Helpers;

namespace ChromeManager
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                IDriverConfig chromeConfig = new ChromeConfig();
                // MatchingBrowser asks for the driver version that matches the installed
                // browser, not the newest release.
                var binaryPath = new DriverManager().SetUpDriver(chromeConfig, VersionResolveStrategy.MatchingBrowser, Architecture.X64);
                // Overwrite is true, so any existing chromedriver.exe is replaced. The relative
                // path resolves against the current directory.
                File.Copy(binaryPath, ".\\chromedriver.exe", true);
                WriteFileUTF8("ok", "rchd.res");
            }
            catch (Exception e)
            {
                WriteFileUTF8(e.ToString(), "rchd.res");
            }
        }
        public static void WriteFileUTF8(string s, string rutaNombreArchivo)
        {
            // Append is false, so each run replaces the previous result.
            StreamWriter sw = new StreamWriter(rutaNombreArchivo, false, Encoding.UTF8);
            try
            {
                sw.Write(s);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs in finally, so the file handle is released even when Write throws.
                sw.Flush();
                sw.Close();
            }
        }
    }
}
