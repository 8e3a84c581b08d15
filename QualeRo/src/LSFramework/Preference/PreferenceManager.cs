/*
 * Creates SharedPreferences objects backed by XML files in a config folder beside the
 * application's startup path, with app as the default file name and a new instance on every call.
 */
using System;
using System.Windows.Forms;

namespace QualeRo.LSFramework.Preference
{
    public class PreferenceManager
    {
        public const string DEFAULT_FILE_NAME = "app";
        private const string PATH="config";
        public static SharedPreferences getDefaultSharedPreferences()
        {
            return new SharedPreferences(getPath(DEFAULT_FILE_NAME));
        }
        public static SharedPreferences getSharedPreferences(string name)
        {
            return new SharedPreferences(getPath(name));
        }
        private static string getPath(String fileName)
        {
            return Application.StartupPath + "\\" + PATH + "\\" + fileName + ".xml";
        }


        
    }
}
