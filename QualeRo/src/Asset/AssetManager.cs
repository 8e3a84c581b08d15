/*
 * Loads the UI string table for the saved language at startup. init picks
 * lang\<language>\strings.xml, or lang\en-US\strings.xml if that is missing, and parses its
 * name/text pairs into a dictionary. It then copies each pair by reflection into the matching
 * public static field of Model.R.iString. Fields with no entry in the file keep whatever value
 * they already had, so a partial language pack leaves earlier text in place. The public
 * getFilePath overload is a separate lookup keyed by the OS culture, and init does not use it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using QualeRo.App;

namespace QualeRo.Asset
{
	public sealed class AssetManager
	{
		private const string PATH_LANG="lang";
		private const string FILE_NAME="strings.xml";

		public AssetManager()
		{
		}

		public static void init()
		{
			string filePath = getFilePath(Preference.MyCulture.Lang);
				loadResources(filePath);
			if (debug)
			{
				dList.Clear();
			}
			
		}


		/// <summary>
		/// Looks in fold/&lt;installed OS UI culture&gt;/fileName, then in fold/fileName.
		/// Throws FileNotFoundException when neither exists. This uses the OS culture, not the
		/// saved language.
		/// </summary>
		public static string getFilePath(string fold, string fileName)
		{
			string lang = CultureInfo.InstalledUICulture.Name;

			string defaultPath = string.Format("{0}{1}{2}{1}{3}",
												Application.StartupPath,
												Path.DirectorySeparatorChar,
												fold,
												fileName);

			string paramLangPath =  string.Format("{0}{1}{2}{1}{3}{1}{4}",
												Application.StartupPath,
												Path.DirectorySeparatorChar,
												fold,
												lang,
												fileName);
            if (File.Exists(paramLangPath))
            {
                return paramLangPath;
            }
            else if (File.Exists(defaultPath))
            {
                return defaultPath;
            }
            else {
                throw new FileNotFoundException();
            }
		}

		/// <summary>
		/// Unlike the public overload, this one falls back to the en-US subfolder, not the bare
		/// lang folder. If neither file exists, FileNotFoundException propagates out of init.
		/// </summary>
		private static string getFilePath(string lang)
		{
			string defaultPath = string.Format("{0}{1}{2}{1}{3}{4}{5}",
	                                           Application.StartupPath,
	                                           Path.DirectorySeparatorChar,
	                                           PATH_LANG,
                                            "en-US",
	                                           Path.DirectorySeparatorChar,
	                                           FILE_NAME);
	
			string paramLangPath =  string.Format("{0}{1}{2}{1}{3}{1}{4}",
	                                              Application.StartupPath,
	                                              Path.DirectorySeparatorChar,
                                                  PATH_LANG,
                                                  lang,
	                                              FILE_NAME);
            
            if (File.Exists(paramLangPath))
            {
                return paramLangPath;
            }
            else if (File.Exists(defaultPath))
            {
                return defaultPath;
            }
            else
            {
                throw new FileNotFoundException();
            }
		}


		/// <summary>
		/// When true, the names of string fields that the loaded file lacks are collected in dList.
		/// </summary>
		private static bool debug = false;
		private static readonly List<string> dList = new List<string>();
		
		private static void loadResources(string filePath){
			Dictionary<string,string> resources = new Dictionary<string, string>();

            using (FileStream file = File.Open(filePath, FileMode.Open)) {
			XmlDocument doc=new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(file);
			
			// The root is the document's last top-level node, and only its direct children are
			// read as entries.
			XmlNode root=doc.LastChild;

			string name;
			string val;
			foreach (XmlNode node in root.ChildNodes) {
				
				if (node is XmlComment) continue;
				if (node is XmlElement) {
					// Every element child must carry a name attribute; one without it throws
					// NullReferenceException here.
					name = node.Attributes["name"].Value;
					val = node.InnerText;
					// When a name appears twice, the first occurrence is kept and later ones are
					// ignored.
					if (resources.ContainsKey(name)) {
						continue;
					}
					resources.Add(name,val);
				}
			}
            }
			refreshStringPoll(resources);
		}

		//用静态字符串池的方式，读取语言安装包
		private static void refreshStringPoll(Dictionary<string,string> resources){
			Type staticString = typeof(Model.R.iString);
			
			// Only public static fields declared on iString itself are filled, not inherited ones.
			// Each field must be of type string, because SetValue is given the element's text.
			FieldInfo[] fields=staticString.GetFields(
                BindingFlags.DeclaredOnly|
                BindingFlags.Static|
                BindingFlags.Public);
			
			string val;
			string name;
			foreach (FieldInfo field in fields) {
				name=field.Name;
				if(resources.TryGetValue(name,out val)){//查找的静态名字 name 并赋值
					// For a static field, SetValue ignores the target object argument.
					field.SetValue(staticString,val);
				}else {//输出不存在的字符，用来清理语言包
					if (debug) {
						dList.Add(name);
					}
				}
			}
		}

		
		
	}
}
