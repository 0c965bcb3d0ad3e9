/*
 * Keeps one process-wide map from type library GUID to .tlb file path. The map is filled once from
 * a TLBs folder next to the executing assembly. The first access to Instance builds and loads it,
 * and GetReference then reads it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using System.Net.NetworkInformation;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    public class ReferenceTLBManager
    {
        static ReferenceTLBManager _instance;
        string _Repository;
        Dictionary<string, string> tlbInfo;

        public static ReferenceTLBManager Instance {
            get {
                if (_instance == null)
                {
                    _instance = new ReferenceTLBManager();
                    _instance.LoadTLBs();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Unknown GUIDs return an empty string, and the lookup is case-sensitive.
        /// </summary>
        public string GetReference(string guid)
        {
            var result = "";

            if ( tlbInfo.ContainsKey(guid) ) {
                result = tlbInfo[guid];
            }

            return result;
        }

        void LoadTLBs()
        {
            tlbInfo = new Dictionary<string, string>();

            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase.Replace("file:///", "").Replace("/", @"\"));
            _Repository = Path.Combine(path, "TLBs");

            // If the folder is missing, the map stays empty and every lookup returns "".
            if (Directory.Exists(_Repository))
            {
                // Loading references
                // Get all files and load the info of each reference.
                string[] tlbFiles = Directory.GetFiles(_Repository, "*.tlb");

                foreach (string file in tlbFiles)
                {
                    string guid = GetBinaryInfo.GetGuidFromBinary(file, "");
                    // Files with no GUID are skipped. When two files share a GUID, the first file
                    // listed wins.
                    if (guid.Length > 0 && !tlbInfo.ContainsKey(guid)) {
                        tlbInfo.Add(guid, file);
                    }
                }
            }
        }
       
    }
}
