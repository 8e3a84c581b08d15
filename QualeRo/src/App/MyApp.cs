/*
 * Resolves paths to files shipped in folders beside the executable. getFilePath looks first in a
 * subfolder named after the saved language, then in the en-US subfolder, then in the folder
 * itself. It reports a miss as an empty string rather than an exception. getFileInUserData only
 * builds the plain folder path and does not check the disk.
 */
using System.IO;
using System.Windows.Forms;

namespace QualeRo.App
{
	public class MyApp
	{

        public static string getFilePath(string fold,string fileName)
        {
            string lang = QualeRo.Preference.MyCulture.Lang;
            string defaultPath = string.Format("{0}{1}{2}{1}{3}",
                                            Application.StartupPath,
                                            Path.DirectorySeparatorChar,
                                            fold,
                                            fileName);

            // For fold "help", file "a.txt" and language "zh-CN", this gives
            // <startup>\help\zh-CN\a.txt.
            string paramLangPath = string.Format("{0}{1}{2}{1}{3}{1}{4}",
                                        Application.StartupPath,
                                        Path.DirectorySeparatorChar,
                                        fold,
                                        lang,
                                        fileName);

            // This is the fallback when the current language has no copy. Argument {4} supplies
            // the separator before fileName, so the result has the same shape as paramLangPath,
            // with en-US in place of the language.
            string defaultLangPath = string.Format("{0}{1}{2}{1}{3}{4}{5}",
                                        Application.StartupPath,
                                        Path.DirectorySeparatorChar,
                                        fold,
                                        "en-US",
                                        Path.DirectorySeparatorChar,
                                        fileName);
            string inUserData = string.Format("{0}{1}{2}{1}{3}{4}",
                                        Application.StartupPath,
                                        Path.DirectorySeparatorChar,
                                        fold,
                                         Path.DirectorySeparatorChar,
                                        fileName);
            // The candidates are checked in order and the first one found wins: current language,
            // then en-US, then the folder with no language level.
            if (File.Exists(paramLangPath))
            {
                return paramLangPath;
            }
            else if (File.Exists(defaultLangPath))
            {
                return defaultLangPath;
            }
            else if (File.Exists(inUserData))
            {
                return inUserData;
            }
            else
            {
                // When no candidate exists, callers get an empty string, not null and not an
                // exception.
                return "";
            }
        }
        /// <summary>
        /// Builds &lt;startup&gt;\fold\fileName without touching the disk, so the returned path may
        /// not exist yet.
        /// </summary>
        public static string getFileInUserData(string fold, string fileName) {
            return string.Format("{0}{1}{2}{1}{3}",
                                        Application.StartupPath,
                                        Path.DirectorySeparatorChar,
                                        fold,
                                        fileName);
        }
	}
}
