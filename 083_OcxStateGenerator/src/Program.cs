/*
 * Reads control descriptions from props.xml and creates each ActiveX control through its AxInterop
 * wrapper assembly on a hidden, off-screen form. It applies the listed property values by
 * reflection, captures the control's AxHost.State and stores it in a .resx file. Main checks the
 * single output-directory argument, loads the optional transformations, groups the controls by
 * target .resx in elementsInFiles, and then rewrites each file once. outPath must be set before
 * ProcessProps runs, and _transformations must be loaded before TransformValue runs. Failures for
 * a single property, control or file are printed and skipped; a bad argument, a missing props.xml
 * or an unexpected exception ends the process with exit code 1.
 */
namespace OcxStateGenerator
{
    using System;
    using System.IO;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Resources;
    using System.Reflection;
    using System.Xml;
    using System.Windows.Forms;

    public class Program
    {
        /// <summary>
        /// Output directory taken from the command line; ProcessProps combines it with each
        /// control's file attribute to build the .resx paths.
        /// </summary>
        private static string outPath = string.Empty;
        /// <summary>
        /// Key is the full .resx path; the value holds every control from props.xml that writes
        /// into that file, in document order, so each file is read and rewritten only once.
        /// </summary>
        private static Dictionary<string, List<OcxElement>> elementsInFiles = new Dictionary<string, List<OcxElement>>();
        /// <summary>
        /// One control from props.xml: its wrapper type name, the interop assembly stem, the target
        /// .resx path, and the raw name/value strings that GenerateOcxState applies later.
        /// </summary>
        private struct OcxElement
        {
            public string dllName;
            public string controlName;
            public string controlType;
            public string resourceFile;
            public Dictionary<string, string> props;
        }

        /// <summary>
        /// WinForms and hosted ActiveX controls require a single-threaded apartment on the thread
        /// that creates them.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            try
            {
                outPath = string.Empty;

                if (args.Length == 1)
                {
                    outPath = args[0];
                    // A trailing double quote is dropped so Directory.Exists sees a plain path,
                    // e.g. out\" becomes out\.
                    if (outPath.EndsWith("\"")) { outPath = outPath.Substring(0, outPath.Length - 1); }

                    if (!Directory.Exists(outPath))
                    {
                        PrintError("OcxStateGenerator output path not found."); Environment.Exit(1);
                    }
                }
                else
                {
                    PrintError("Incorrect number of parameters calling OcxStateGenerator."); Environment.Exit(1);
                }

                // Must run before any control is generated, because GetTransformations indexes
                // _transformations and would fail while it is still null.
                LoadTransformations();

                Console.Out.WriteLine("Processing props...");
                if (!ProcessProps())
                    Environment.Exit(1);

                Console.Out.WriteLine("Adding OcxState properties...");
                // Each file has its own try, so a .resx that fails to load or write does not stop
                // the remaining files.
                foreach (KeyValuePair<string, List<OcxElement>> kv in elementsInFiles)
                {
                    try { AddOcxStatesToResourceFile(kv.Key, kv.Value); }
                    catch (Exception ex) { PrintError(string.Format("There was an error adding OcxStates to form '{0}'. ({1})", kv.Key, ex.Message)); }
                }
            }
            catch (Exception e)
            {
                PrintError(string.Format("There was an unexpected error generating OcxStates. ({0})", e.Message));
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// All existing entries are read into memory first, because the writer then overwrites the
        /// same path. Each control adds an entry named controlName plus ".OcxState"; controls whose
        /// state comes back null add nothing.
        /// </summary>
        private static void AddOcxStatesToResourceFile(string resourceFile, List<OcxElement> elements)
        {
            List<DictionaryEntry> resources = new List<DictionaryEntry>();
            // The reader is disposed before the writer opens the same file.
            using (ResXResourceReader resxReader = new ResXResourceReader(resourceFile))
            {
                foreach (DictionaryEntry de in resxReader)
                    resources.Add(de);
            }

            foreach (OcxElement oe in elements)
            {
                AxHost.State ocxState = GenerateOcxState(oe);
                if (ocxState != null)
                    resources.Add(new DictionaryEntry(oe.controlName + ".OcxState", ocxState));
            }

            using (ResXResourceWriter resxWriter = new ResXResourceWriter(resourceFile))
            {
                foreach (DictionaryEntry de in resources)
                    resxWriter.AddResource((string)de.Key, de.Value);

                resxWriter.Generate();
            }
        }

        /// <summary>
        /// The attribute lets the catch below also receive corrupted-state exceptions raised inside
        /// native control code, so such a control is reported and skipped rather than ending the
        /// process.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]  // Causes that generating OcxStates for some controls (SchemeView) to be skipped
        private static AxHost.State GenerateOcxState(OcxElement element)
        {
            try
            {
                Console.Out.WriteLine(string.Format("{0} ({1})...", element.controlName, element.resourceFile));             

                // Resolved from the current working directory as AxInterop.<dllName>.dll, where
                // dllName is the control file's name without its extension.
                Assembly asm = Assembly.LoadFrom(string.Format("AxInterop.{0}.dll", element.dllName));
                Form form = new Form();
                form.ShowInTaskbar = false;
                // Placed off-screen and kept out of the taskbar, so showing the form later does
                // not put a visible window on screen.
                form.Location = new Point(-1000, -1000);

                Type controlType = asm.GetType(element.controlType);
                // Calls the first public constructor with an empty argument list.
                object instance = controlType.GetConstructors()[0].Invoke(new object[0]);
                // The control is created before BeginInit, and every property below is set between
                // BeginInit and EndInit.
                controlType.GetMethod("CreateControl").Invoke(instance, new object[0]);
                controlType.GetMethod("BeginInit").Invoke(instance, new object[0]);

                foreach (KeyValuePair<string, string> pair in element.props)
                {
                    try
                    {
                        // Special cases take precedence; when one handles the pair, the generic
                        // reflection path is skipped.
                        if (!ProcessSpecialCases(pair, controlType, element.controlType, instance))
                        {
                            // For indexed spread keys such as Text[3,7], ProcessKey selects the
                            // cell and returns only the property name Text.
                            string key = ProcessKey(pair.Key, instance, element.controlType, controlType);

                            PropertyInfo propInfo = controlType.GetProperty(key);
                            object val = ConvertToType(pair.Value, propInfo.PropertyType);                          
                            // The lookup uses pair.Key, the original key including any [col,row]
                            // suffix, so transformations must be listed under that full key.
                            val = TransformValue(val, element.controlType, pair.Key);

                            // only set property if different than the value from the original control
                            object initVal = null;
                            try { initVal = propInfo.GetGetMethod().Invoke(instance, new object[0]); }
                            catch { }  // a few errors are to be expected and are ignored (har to predict which ones)
                            // Skipping the setter when the value already matches the control's
                            // current value avoids touching properties that need no change.
                            if (!val.Equals(initVal))
                                propInfo.GetSetMethod().Invoke(instance, new object[] { val });
                        }
                    }
                    catch (Exception ex) { PrintError(string.Format("There was an error setting the value for property '{0}'. ({1})", pair.Key, ex.Message)); }
                }

                // The control is parented to the form and the form is shown before the state is
                // read.
                form.Controls.Add((Control)instance);
                controlType.GetMethod("EndInit").Invoke(instance, new object[0]);
                form.Visible = true;

                // WORKAROUND for some controls not updating SizeWidth and SizeHeight properties
                Size size = ((Control)instance).Size;
                ((Control)instance).Size = new Size(1, 1);
                ((Control)instance).Width = size.Width / 15;
                ((Control)instance).Height = size.Height / 15;

                // Read after the resize above, so the state contains the reduced size; e.g. a
                // control reporting 1500x600 ends at 100x40.
                AxHost.State ocxState = (AxHost.State)controlType.GetProperty("OcxState").GetGetMethod().Invoke(instance, new object[0]);
                form.Close();
                form.Dispose();
                return ocxState;
            }
            catch (Exception e)
            {
                // Reflection Invoke wraps exceptions thrown by the control, so the inner message
                // is appended in brackets when one is present.
                PrintError(string.Format("There was an error processing {0} ({1}{2})", element.controlName, e.Message, e.InnerException == null ? "" : string.Format("[{0}]", e.InnerException.Message)));
                return null;
            }
        }

        // Key: ControlType; Value: hashtable
        //   Key: Prop_Name; Value: array of transformation names applied to prop
        private static Dictionary<string, Dictionary<string, List<string>>> _transformations = null;

        /// <summary>
        /// Runs once; later calls return at once. Expected shape: a root element, then ocx
        /// elements, then prop elements, then transform elements, each with a name attribute. Names
        /// are lowercased so lookups ignore case. On a parse error, entries loaded so far are kept;
        /// a repeated ocx or prop name makes Add throw, which stops loading at that point.
        /// </summary>
        private static void LoadTransformations()
        {
            if (_transformations != null) { return; }
            _transformations = new Dictionary<string, Dictionary<string, List<string>>>();
            // The path is relative to the current directory; when the file is absent, the map
            // stays empty and no value is transformed.
            if (File.Exists("transformations.xml"))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load("transformations.xml");

                    foreach (XmlElement ocx in doc.DocumentElement.ChildNodes)
                    {
                        string ocxName = ocx.Attributes["name"].Value.ToLower();
                        Dictionary<string, List<string>> propTransforms = new Dictionary<string, List<string>>();
                        _transformations.Add(ocxName, propTransforms);

                        foreach (XmlElement prop in ocx.ChildNodes)
                        {
                            string propName = prop.Attributes["name"].Value.ToLower();
                            List<string> transforms = new List<string>();
                            propTransforms.Add(propName, transforms);

                            foreach (XmlElement transform in prop.ChildNodes)
                            {
                                string transformName = transform.Attributes["name"].Value.ToLower();
                                transforms.Add(transformName);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    PrintError(string.Format("There was an error loading the transformations file ({0}).", ex.Message));
                }
            }
            else
            {
                Console.Out.WriteLine("No transformation file was found.  No transformations will be applied.");
            }
        }

        /// <summary>
        /// Lowercases both keys to match LoadTransformations. Returns an empty list when nothing is
        /// registered, so callers never receive null.
        /// </summary>
        private static List<string> GetTransformations(string controlType, string propName)
        {
            string ocxName = controlType.ToLower();
            string pName = propName.ToLower();
            if(_transformations.ContainsKey(ocxName) && _transformations[ocxName].ContainsKey(pName))
            {
                return _transformations[ocxName][pName];
            }
            return new List<string>();
        }

        /// <summary>
        /// Only twipstopixels is known. It divides by 15 with integer division, e.g. 1507 becomes
        /// 100, keeps Int16 as Int16 and converts other values to Int32. It returns immediately, so
        /// transforms listed after it for the same property are never applied. Unknown names are
        /// reported and skipped.
        /// </summary>
        private static object TransformValue(object val, string controlType, string propName)
        {
            List<string> transforms = GetTransformations(controlType, propName);
            foreach(string transform in transforms)
            {
                if(transform == "twipstopixels")
                {
                    if(val.GetType().Name == "Int16")
                    {
                        return Convert.ToInt16((Convert.ToInt16(val) / 15));
                    }
                    else
                    {
                        return Convert.ToInt32((Convert.ToInt32(val) / 15));
                    }
                }
                else
                {
                    PrintError("Transformation not found: " + transform);
                }
            }
            return val;
        }

        /// <summary>
        /// Returns true when the pair has been fully handled. For the spread type, FileData is
        /// resolved against the executable's directory rather than the current directory and loaded
        /// with LoadFromFile. For the two hook types, Messages_str is split on commas and each
        /// integer is assigned to Messages in turn; e.g. 15,abc,512 sets 15 and then 512.
        /// </summary>
        private static bool ProcessSpecialCases(KeyValuePair<string, string> pair, Type axType, string type, object instance)
        {
            if (type.Equals("AxFPSpreadADO.AxfpSpread"))
            {
                if (pair.Key.Equals("FileData"))
                {
                    string fileName = Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName, pair.Value);
                    axType.GetMethod("LoadFromFile").Invoke(instance, new object[] { fileName });

                    return true;
                }
            }
            else if (type.Equals("AxDWSBC80Lib.AxSubClass") || type.Equals("AxDWSHK80Lib.AxWinHook"))
            {
                if (pair.Key.Equals("Messages_str"))
                {
                    PropertyInfo prop = axType.GetProperty("Messages");
                    foreach (string msg in pair.Value.Split(','))
                    {
                        int val;
                        if (int.TryParse(msg, out val))
                            prop.GetSetMethod().Invoke(instance, new object[] { val });
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// For the spread type, a key such as Text[3,7] yields col 3 and row 7. Col and Row are set
        /// on the instance so the following property set targets that cell, and Text is returned.
        /// Any other key is returned unchanged. A malformed index makes int.Parse throw, and
        /// GenerateOcxState's per-property catch reports it.
        /// </summary>
        private static string ProcessKey(string key, object instance, string controlType, Type axType)
        {
            string fixedKey = key;

            if (key.Contains("[") && controlType.Equals("AxFPSpreadADO.AxfpSpread"))
            {
                int startIdx = key.IndexOf('[');
                int commaIdx = key.IndexOf(',');
                int endIdx = key.IndexOf(']');

                int col = int.Parse(key.Substring(startIdx + 1, commaIdx - startIdx - 1));
                int row = int.Parse(key.Substring(commaIdx + 1, endIdx - commaIdx - 1));

                PropertyInfo prop = axType.GetProperty("Col");
                prop.GetSetMethod().Invoke(instance, new object[] { col });
                prop = axType.GetProperty("Row");
                prop.GetSetMethod().Invoke(instance, new object[] { row });

                fixedKey = key.Substring(0, startIdx);
            }

            return fixedKey;
        }

        /// <summary>
        /// Converts a raw string into the property's type. Enum values arrive as integers, e.g. 2
        /// picks the member whose value is 2. Double and float use the invariant culture. Bool
        /// accepts true/false or an integer, where any nonzero value such as -1 gives true. Color
        /// is read as an OLE color integer.
        /// </summary>
        private static object ConvertToType(string val, Type type)
        {
            if (type.IsEnum)
            {
                return Enum.Parse(type, type.GetEnumName(int.Parse(val)));
            }
            else if (type == typeof(string))
            {
                return val;
            }
            else if (type == typeof(int))
            {
                return int.Parse(val);
            }
            else if (type == typeof(short))
            {
                return short.Parse(val);
            }
            else if (type == typeof(byte))
            {
                return byte.Parse(val);
            }
            else if (type == typeof(double))
            {
                return double.Parse(val, System.Globalization.CultureInfo.InvariantCulture);
            }
            else if (type == typeof(float))
            {
                return float.Parse(val, System.Globalization.CultureInfo.InvariantCulture);
            }
            else if (type == typeof(bool))
            {
                bool bVal;
                if (bool.TryParse(val, out bVal))
                    return bVal;
                else
                    return int.Parse(val) != 0;
            }
            else if (type == typeof(Color))
            {
                return ColorTranslator.FromOle(Convert.ToInt32(val));
            }
            else if (type == typeof(object))  // string implements object also so very important to check for this last
            {
                return val;
            }
            else if (type == typeof(Image))
            {
                // The path is relative to the current directory; after a failure, both this error
                // and the generic one below are printed and null is returned.
                if (File.Exists(val))
                {
                    try { return Image.FromFile(val); }
                    catch { }
                }
                PrintError(string.Format("Loading image '{0}' failed.", val));
            }
            else if (type == typeof(Font) && val.StartsWith("{Font:"))
            {
                // Expects {Font:Name,Size,Style...}; removing the six-character prefix and the
                // final character leaves, e.g., Sans,9.75,Bold,Italic, which gives a 9.75 bold
                // italic font. Unknown style words are ignored. Fewer than two parts, or a size
                // that cannot be parsed, falls through to the error below.
                string[] fontProps = val.Substring(6, val.Length - 7).Split(',');
                if (fontProps.Length > 1)
                {
                    string fontName = fontProps[0];
                    float fontSize = 0;
                    if (float.TryParse(fontProps[1], System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out fontSize))
                    {
                        FontStyle fontStyle = FontStyle.Regular;
                        for (int i = 2; i < fontProps.Length; i++)
                        {
                            switch (fontProps[i].ToLower())
                            {
                                case "bold": fontStyle |= FontStyle.Bold; break;
                                case "underline": fontStyle |= FontStyle.Underline; break;
                                case "italic": fontStyle |= FontStyle.Italic; break;
                                case "strikeout": fontStyle |= FontStyle.Strikeout; break;
                                case "regular": fontStyle |= FontStyle.Regular; break;
                            }
                        }

                        return new Font(fontName, fontSize, fontStyle);
                    }
                }
            }

            // Reached for unsupported types and for image or font values that could not be built.
            PrintError(string.Format("Value '{0}' could not be converted to type {1}", val, type.FullName));
            return null;
        }

        /// <summary>
        /// Each child of the root describes one control with name, type, dll and file attributes,
        /// and holds name/value children. A type Lib.Class becomes AxLib.AxClass, and a dll path
        /// such as C:\x\Foo.ocx becomes Foo. A repeated property name makes Add throw, which Main's
        /// catch turns into exit code 1.
        /// </summary>
        private static bool ProcessProps()
        {
            if (!File.Exists("props.xml"))
            {
                PrintError("The props.xml file is missing."); return false;
            }

            XmlDocument doc = new XmlDocument();
            doc.Load("props.xml");

            foreach (XmlElement ax in doc.DocumentElement.ChildNodes)
            {
                OcxElement element;

                element.controlName = ax.Attributes["name"].Value;
                element.controlType = ax.Attributes["type"].Value;
                element.controlType = "Ax" + element.controlType.Substring(0, element.controlType.IndexOf('.')) + ".Ax" + element.controlType.Substring(element.controlType.IndexOf('.') + 1);
                element.dllName = new FileInfo(ax.Attributes["dll"].Value).Name;
                element.dllName = element.dllName.Substring(0, element.dllName.LastIndexOf('.'));

                string resourceFile = ax.Attributes["file"].Value;
                resourceFile = Path.Combine(outPath, resourceFile + ".resx");
                element.resourceFile = resourceFile;

                element.props = new Dictionary<string, string>();

                foreach (XmlElement prop in ax.ChildNodes)
                {
                    string key = prop.Attributes["name"].Value;
                    string value = prop.Attributes["value"].Value;
                    element.props.Add(key, value);
                }

                // Controls are grouped by full .resx path, so several controls on one form share a
                // single read and write.
                if (!elementsInFiles.ContainsKey(resourceFile))
                    elementsInFiles.Add(resourceFile, new List<OcxElement>());

                elementsInFiles[resourceFile].Add(element);
            }

            return true;
        }

        private static void PrintError(string error)
        {
            Console.Out.WriteLine("[ERROR] " + error);
        }

        /// <summary>
        /// Builds a flat name-to-value map from the children of the document's first child node; a
        /// repeated name makes Add throw.
        /// </summary>
        private static Dictionary<string, string> LoadProps()
        {
            Dictionary<string, string> propMap = new Dictionary<string, string>();

            XmlDocument doc = new XmlDocument();
            doc.Load("props.xml");

            foreach (XmlElement prop in doc.ChildNodes[0].ChildNodes)
            {
                string key = prop.Attributes["name"].Value;
                string value = prop.Attributes["value"].Value;
                propMap.Add(key, value);
            }

            return propMap;
        }
    }
}
