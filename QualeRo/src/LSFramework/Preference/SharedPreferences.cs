/*
 * Keeps string settings in a dictionary loaded once from an XML file when the object is built, and
 * offers typed getters that parse the stored text and fall back to a caller default. Writes go
 * through an Editor from edit(): put calls collect pending values, and commit merges them into the
 * shared dictionary and then rewrites the whole file. The file holds a root element with one item
 * element per entry, each carrying key and value attributes. Getters see committed values at once,
 * even when the disk write fails.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;

namespace QualeRo.LSFramework.Preference {
    public class SharedPreferences {

        private String FileName {
            get; set;
        }
        
        /// <summary>
        /// Never null after construction, because loading leaves either the parsed map or an empty
        /// one; editors write into it directly.
        /// </summary>
        private Dictionary<String, String> mMap;

        /// <summary>
        /// XML根结点
        /// </summary>
        private const String TAG_ROOT = "setting";
        /// <summary>
        /// XML子结点
        /// </summary>
        private const String TAG_ITEM = "data";
        /// <summary>
        /// XML-关键字段
        /// </summary>
        private const String TAG_KEY = "key";
        /// <summary>
        /// XML-值
        /// </summary>
        private const String TAG_VALUE = "value";
        /// <summary>
        /// 布尔true
        /// </summary>
        private const String BOOLEAN_TRUE = "true";
        /// <summary>
        /// 布尔 false
        /// </summary>
        private const String BOOLEAN_FALSE = "false";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="fileName">文件名</param>
        public SharedPreferences(String fileName) {
            FileName = fileName;
            mMap = null;
            // Loading runs in the constructor so the getters can use mMap without null checks.
            startLoadFromDisk();
        }

        private void startLoadFromDisk() {
            Dictionary<String, String> map = null;
            try {
                if (System.IO.File.Exists(FileName)) {
                    // Opens for reading only, so a read-only file loads; other writers are blocked
                    // while loading.
                    using (FileStream stream = System.IO.File.OpenRead(FileName)) {
                        XmlDocument doc = new XmlDocument();
                        // A null resolver stops loading from fetching external resources such as
                        // DTDs.
                        doc.XmlResolver = null;
                        doc.Load(stream);
                        // Takes the last top-level node as the root; for a file written by
                        // commitToDisk this is the setting element that follows the XML
                        // declaration.
                        XmlNode root = doc.LastChild;
                        map = new Dictionary<string, string>();
                        foreach (XmlNode item in root.ChildNodes) {
                            // An item without both attributes is skipped, and a repeated key keeps
                            // its last value, so one bad item does not discard the whole file.
                            if (item.Attributes == null || item.Attributes[TAG_KEY] == null || item.Attributes[TAG_VALUE] == null) {
                                continue;
                            }
                            map[item.Attributes[TAG_KEY].Value] = item.Attributes[TAG_VALUE].Value;
                        }
                    }
                }
            }
            catch (Exception) {
            }
            // A missing file, or one that fails to open or parse, leaves map null, so the instance
            // starts empty and no exception reaches the caller.
            if (map != null) {
                mMap = map;
            }
            else {
                mMap = new Dictionary<string, string>();
            }
        }

        private String getValueFromKey(String key) {
            String value;
            // A null key returns null here instead of reaching TryGetValue, which throws on null.
            if (key != null && mMap.TryGetValue(key, out value)) {
                return value;
            }
            return null;
        }

        public String getString(String key, String defValue) {
            String value = getValueFromKey(key);
            // An empty stored string counts as absent, so the default is returned for it as well
            // as for a missing key.
            if (String.IsNullOrEmpty(value)) {
                return defValue;
            }
            else {
                return value;
            }
        }

        public int getInt32(String key,int defValue) {
            String s = getValueFromKey(key);
            if (String.IsNullOrEmpty(s)) {
                return defValue;
            }

            int result;
            // A value that is not a whole number or is out of Int32 range, such as "12.5" or
            // "3000000000", returns defValue.
            if (Int32.TryParse(s, out result)) {
                return result;
            }
            else {
                return defValue;
            }
        }

        public double getDouble(String key, double defValue) {
            String s = getValueFromKey(key);
            if (String.IsNullOrEmpty(s)) {
                return defValue;
            }

            double result;
            // This parse and putDouble's ToString both use the current culture, so a value written
            // under one decimal separator may read back as defValue under another.
            if (double.TryParse(s, out result)) {
                return result;
            }
            else {
                return defValue;
            }
        }

        public Boolean getBoolean(String key, Boolean defValue) {
            String value = getValueFromKey(key);
            // Only the exact lowercase strings written by putBoolean match; "True" or "1" returns
            // defValue.
            if (String.IsNullOrEmpty(value)) { return defValue; }
            else if (value == BOOLEAN_TRUE) { return true; }
            else if (value == BOOLEAN_FALSE) { return false; }
            else { return defValue; }
        }

        /// <summary>
        /// Each call makes a separate Editor with its own pending changes, which reach the shared
        /// map only on commit.
        /// </summary>
        public Editor edit() {
            return new Editor(this);
        }

        public class Editor {
            private SharedPreferences mSp;
            /// <summary>
            /// Pending values by key; a later put of the same key replaces the earlier one before
            /// commit.
            /// </summary>
            private Dictionary<String, String> mModified = new Dictionary<string, string>();

            public Editor(SharedPreferences sp) {
                mSp = sp;
            }

            /// <summary>
            /// Copies each pending pair into the shared map, skipping keys whose stored value is
            /// already equal, then clears the pending set so the editor can be reused.
            /// </summary>
            private void commitToMemory() {
                String item;
                foreach (var pair in mModified) {
                    if (mSp.mMap.ContainsKey(pair.Key)) {
                        item = mSp.mMap[pair.Key];
                        if (item != null) {
                            if (item == pair.Value) { continue; }
                        }
                        mSp.mMap[pair.Key] = pair.Value;
                    }
                    else {
                        mSp.mMap.Add(pair.Key, pair.Value);
                    }
                }
                mModified.Clear();
            }

            private void commitToDisk() {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement(TAG_ROOT);
                doc.AppendChild(root);
                XmlElement item;
                // The whole map is written, not just changed keys, so after a successful commit
                // the file matches memory.
                foreach (var pair in mSp.mMap) {
                    item = doc.CreateElement(TAG_ITEM);
                    item.SetAttribute(TAG_KEY,pair.Key);
                    item.SetAttribute(TAG_VALUE, pair.Value);
                    root.AppendChild(item);
                }
                // The writer creates the file or overwrites an existing one, and the using block
                // closes it even when Save throws.
                using (XmlTextWriter writer = new XmlTextWriter(mSp.FileName, Encoding.UTF8)) {
                    writer.Formatting = Formatting.Indented;
                    doc.Save(writer);
                }
            }

            /// <summary>
            /// Memory is updated before the disk write, so after a false result the new values are
            /// readable but unsaved; a later successful commit saves them because it writes the
            /// whole map.
            /// </summary>
            public Boolean commit() {
                commitToMemory();
                try {
                    commitToDisk();
                }
                catch (Exception) {
                    return false;
                }
                return true;
            }

            public Editor putString(String key, String val) {
                putValue(key, val);
                return this;
            }

            public Editor putInt32(String key, int val) {
                // Stored as the decimal text that getInt32 parses back; for example, -42 becomes
                // "-42".
                putValue(key, val.ToString());
                return this;
            }

            public Editor putDouble(String key, double val) {
                putValue(key, val.ToString());
                return this;
            }

            public Editor putBoolean(String key, Boolean val) {
                if (val) { putValue(key, BOOLEAN_TRUE); }
                else{ putValue(key, BOOLEAN_FALSE); }
                return this;
            }

            private void putValue(String key,String value) {
                if (mModified.ContainsKey(key)) {
                    mModified[key] = value;
                }
                else {
                    mModified.Add(key, value);
                }
            }
        }


    }
}
