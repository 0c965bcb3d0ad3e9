/*
 * Gathers the names and versions of libraries that could not be found, asks a remote service for
 * them in one POST request, and caches the type libraries it receives under the user's application
 * data folder. GetReference returns a cached path, or records an unknown name with an empty path.
 * RetriveAllReferencesFromServiceBasedOnLibraryName then sends every entry whose path is still
 * empty, unzips the reply, and fills in paths by matching file names. The class keeps its own
 * static instance and map, separate from those of ReferenceTLBManager. Failures are logged and
 * reported through TelemetriaProxy, and some of them are retried with a decreasing attempt count.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System;
using System.Reflection;
using System.Diagnostics;
using Ionic.Zip;
using System.Net.Security;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.IO;
    using System.Reflection;


    public class ReferenceTLBManagerForMissingReferencesFromService : ReferenceTLBManager
    {
        private const string contentDisposition = "content-disposition";
        private const string listTemplate = "[{0}]";
        /// <summary>
        /// Builds the body of one JSON object. For example, "Grid" and "1.0" give "Name":"Grid",
        /// "Version":"1.0", which the caller wraps in braces and then, with listTemplate, in
        /// brackets.
        /// </summary>
        private const string classTemplate = "\"Name\":\"{0}\", \"Version\":\"{1}\"";
        private const string clientProductName = "clientProductName";

        private static ReferenceTLBManagerForMissingReferencesFromService _instance;
        private string _Repository;
        /// <summary>
        /// The key is the binary name. Index 0 holds the path of the fetched file, which stays
        /// empty while the library is still missing, and index 1 holds the version.
        /// </summary>
        private Dictionary<string, string[]> tlbInfo;

        /// <summary>
        /// The instance starts with an empty map and does not read the base class's TLBs folder.
        /// </summary>
        public static ReferenceTLBManagerForMissingReferencesFromService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ReferenceTLBManagerForMissingReferencesFromService();
                    _instance.PopulateInformation();
                }

                return _instance;
            }
        }

        private void PopulateInformation()
        {
            tlbInfo = new Dictionary<string, string[]>();
        }

        /// <summary>
        /// Overwrites any existing entry, unlike SaveReference, which keeps the first one.
        /// </summary>
        private void PopulateInformation(string binaryName, string version, string libraryPath)
        {
            if (tlbInfo.ContainsKey(binaryName))
            {
                tlbInfo.Remove(binaryName);
            }
            tlbInfo.Add(binaryName, new string[] { libraryPath, version });
        }

        /// <summary>
        /// The empty path marks the entry as one to request. A later call with a different version
        /// keeps the first version.
        /// </summary>
        public void SaveReference(string binaryName, string version)
        {
            if (!tlbInfo.ContainsKey(binaryName))
            {
                tlbInfo.Add(binaryName, new string[] { string.Empty, version });
            }
        }

        /// <summary>
        /// Unknown names are recorded for the next service request and return "". A known name may
        /// also return "" if it has not been resolved yet.
        /// </summary>
        public string GetReference(string binaryName, string version)
        {
            var result = "";
            if (tlbInfo.ContainsKey(binaryName))
            {
                result = tlbInfo[binaryName][0];
            }
            else
            {
                SaveReference(binaryName, version);
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the body equals "healthy", ignoring case. Any exception,
        /// including the 5 second timeout, is reported and logged, and the method returns false.
        /// </summary>
        private bool healthCheck(string URL)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(URL);
                request.Timeout = 5000; //5 seconds of waiting for a healthcheck response
                var result = "";
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    using (var stream = new StreamReader(response.GetResponseStream()))
                    {
                        result = stream.ReadToEnd();
                    }
                }
                return result.ToLowerInvariant() == "healthy";
            }
            catch (Exception ex)
            {
                TelemetriaProxy.Instance.ReportEvent("VBUC Missing Reference", new Dictionary<string, string>() { { "status", "failed" }, { "Message", ex.Message } });
                Logger.Instance.AddEntry(ex);
            }
            
            return false;
        }

        /// <summary>
        /// After this call, the next retrieval returns an empty list without contacting the
        /// service, until new names are recorded.
        /// </summary>
        internal void CleanReferences()
        {
            tlbInfo.Clear();
        }

        /// <summary>
        /// Returns every key that has a path, including keys resolved by earlier calls. With the
        /// default of 2, a WebException on both requests leads to a third call with 0, which only
        /// reports and returns an empty list, so at most two requests are sent.
        /// </summary>
        public List<string> RetriveAllReferencesFromServiceBasedOnLibraryName(int attempts = 2)
        {
            var result = new List<string>();
            try
            {
                // With nothing recorded, the method returns before any network access or
                // telemetry.
                if (tlbInfo.Count <= 0)
                {
                    return result;
                }
                var licenseDetails = getLicenseInfo();
                var assemblyInfo = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
                licenseDetails[clientProductName] = assemblyInfo.ProductName;

                // ServicePointManager settings are process-wide, so the certificate check, TLS 1.2
                // and the connection limit apply to every later HTTP request in the process.
                ServicePointManager.ServerCertificateValidationCallback = delegate (object certsender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
                {
                    return error == SslPolicyErrors.None;
                };
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.DefaultConnectionLimit = 9999;
                // When there are no attempts left, no network, or a failed health check, the
                // method reports "unresolved" with the Company value and returns an empty list.
                if (attempts == 0 || !NetworkInterface.GetIsNetworkAvailable() || !healthCheck( string.Format("{0}/healthCheck", StringResources.Default.MissingReferenceServer)))
                {
                    TelemetriaProxy.Instance.ReportEvent("VBUC Missing Reference", new Dictionary<string, string>() { { "status", "unresolved" }, { "Company", licenseDetails["Company"] }, { "Message", "It could not resolve any reference." } });
                    return result;
                }

                HttpWebRequest request = WebRequest.Create(string.Format("{0}/TLB",StringResources.Default.MissingReferenceServer)) as HttpWebRequest;
                // Each header value is the Base64 encoding of its UTF-8 bytes. For example, "True"
                // is sent as "VHJ1ZQ==".
                foreach (var licDet in licenseDetails)
                {
                    var plainBytes = System.Text.Encoding.UTF8.GetBytes(licDet.Value);
                    request.Headers.Add(licDet.Key, Convert.ToBase64String(plainBytes));
                }
                // The array is sized to the whole map but filled only for entries with an empty
                // path, and Join reads only the first missingItems slots. For example, with three
                // entries where one already has a path, the body holds two objects. If nothing is
                // missing, "[]" is still sent.
                var libraries = new string[tlbInfo.Count];
                request.Method = "POST";
                request.ContentType = "application/json";
                TextWriter writer = new StringWriter();
                
                var items = this.tlbInfo.GetEnumerator();
                var missingItems = 0;
                while (items.MoveNext())
                {
                    if (string.IsNullOrWhiteSpace(items.Current.Value[0]))
                    {
                        // The extension is dropped, so "Grid.ocx" is sent as "Grid".
                        libraries[missingItems] = "{" + string.Format(classTemplate,
                            Path.GetFileNameWithoutExtension(items.Current.Key),
                            items.Current.Value[1]) + "}";
                        missingItems++;
                    }
                }
                var content = string.Format(listTemplate, string.Join(",", libraries, 0, missingItems));
                var data = Encoding.UTF8.GetBytes(content);

                request.ContentLength = data.Length;
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Stream receiveStream = response.GetResponseStream();
                    string fileName = "";
                    string contentDispositionHeader = response.Headers.Get(contentDisposition);
                    if (!string.IsNullOrEmpty(contentDispositionHeader))
                    {
                        // The name is the text after "filename=" up to the next dot, or up to the
                        // end of the header, and Path.GetFileName removes any directory part. For
                        // example, "attachment; filename=libs.zip" gives "libs".
                        int startIndex = contentDispositionHeader.IndexOf("filename=") + 9;
                        int endIndex = contentDispositionHeader.IndexOf(".", startIndex);
                        if (endIndex == -1) endIndex = contentDispositionHeader.Length;
                        fileName = Path.GetFileName(contentDispositionHeader.Substring(startIndex, endIndex - startIndex));
                    }
                    // This exception goes to the general catch, which calls again with zero
                    // attempts.
                    if(fileName == string.Empty)
                        throw new Exception("VBUC Missing Reference: Zip does not have a name from server");

                    FileStream zippedFile = new FileStream(string.Format("{0}/{1}.zip", Path.GetTempPath(), fileName), FileMode.Create);
                    receiveStream.CopyTo(zippedFile);
                    zippedFile.Close();
                    // The path is %AppData%\Company\Product\Version, with every occurrence of
                    // Application.CompanyName replaced by a fixed folder name.
                    var preprocessPath = string.Format(@"{0}\{1}\{2}\{3}", Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), Application.CompanyName, Application.ProductName, Application.ProductVersion);
                    preprocessPath = preprocessPath.Replace(Application.CompanyName, "Example Vendor Inc");
                    var tlbsRepositoryDirectory = Path.Combine( preprocessPath, "LibraryInformation");
                    if (!Directory.Exists(tlbsRepositoryDirectory))
                    {
                        Directory.CreateDirectory(tlbsRepositoryDirectory);
                    }
                    if (!Directory.Exists(tlbsRepositoryDirectory)) new Exception("VBUC Missing Reference: it was not possible to create a working folder to process absent references cache process.");
                    /// STEP 1: CREATE IF NOT EXISTS INITIAL PARENT FOLDER FOR ALL REFERENCES
                    tlbsRepositoryDirectory = Path.Combine(tlbsRepositoryDirectory, fileName);
                    if (!Directory.Exists(tlbsRepositoryDirectory))
                    {
                        Directory.CreateDirectory(tlbsRepositoryDirectory);
                    }
                    if (!Directory.Exists(tlbsRepositoryDirectory)) new Exception("VBUC Missing Reference: it was not possible to create a working folder to process absent reference cache process.");
                    /// STEP 2: REMOVE PREVIOUS REFERENCE REPOSITORY
                    var tlbRepositoryDirectory = "";
                    var zipFileName = fileName + ".zip";
                    tlbRepositoryDirectory = Path.Combine(Path.GetTempPath(), zipFileName);
                    if (File.Exists(tlbRepositoryDirectory))
                    {
                        var newZippedCachefile = Path.Combine(tlbsRepositoryDirectory, zipFileName);
                        if (File.Exists(newZippedCachefile))
                        {
                            File.Delete(newZippedCachefile);
                        }

                        File.Copy(tlbRepositoryDirectory, newZippedCachefile, true);

                        UnZip(newZippedCachefile, tlbsRepositoryDirectory);

                        // Only files at the top level of the extracted folder are checked. At
                        // least one name must contain ".tlb", otherwise the general catch handles
                        // the exception.
                        var rootFiles = new DirectoryInfo(tlbsRepositoryDirectory).GetFiles();

                        if (rootFiles.FirstOrDefault((file) => file.Name.ToLowerInvariant().Contains(".tlb")) == null)
                            throw new Exception("VBUC Missing Reference: There is not unzipped TLB file.");

                        foreach (var file in rootFiles)
                        {
                            // The part of the file name before the last '-' is matched, ignoring
                            // case, as a substring of a map key. For example, "Grid-1.0.tlb" gives
                            // "Grid", which matches the key "Grid.ocx". Only the first key that
                            // matches is considered, and a key that already has a path is left
                            // unchanged.
                            if (file.Name.LastIndexOf('-') > 0)
                            {
                                var tlbkey = this.tlbInfo.Keys.FirstOrDefault(internalKey => internalKey.ToUpperInvariant().Contains(file.Name.Substring(0, file.Name.LastIndexOf('-')).ToUpperInvariant()));
                                if (tlbkey != null && this.tlbInfo[tlbkey][0] == string.Empty)
                                {
                                    this.tlbInfo[tlbkey][0] = file.FullName;
                                }
                            }
                        }
                        
                        licenseDetails.Add("status", "resolved");
                        TelemetriaProxy.Instance.ReportEvent("VBUC Missing Reference", licenseDetails);
                        // The returned list includes keys resolved in earlier calls, not only
                        // those filled from this zip.
                        result = this.tlbInfo.Where(tlb => tlb.Value[0] != string.Empty).Select(tlb => tlb.Key).ToList<string>();
                    }
                }
                else if(response.StatusCode != HttpStatusCode.NoContent)
                {
                    return RetriveAllReferencesFromServiceBasedOnLibraryName(attempts - 1);
                }
                else
                {
                    new Exception("VBUC Missing Reference: Unable to get any reference because there's no content to retrieve.");
                }
            }
            catch (WebException we)
            {
                TelemetriaProxy.Instance.ReportEvent("VBUC Missing Reference", new Dictionary<string, string>() { { "status", "failed" }, { "Message", we.Message } });
                // The error body is logged when the server sent a response, and the exception
                // itself is logged when it did not. A retry with one attempt fewer follows.
                using (HttpWebResponse webResponse = (HttpWebResponse)we.Response)
                {
                    if (webResponse != null)
                    {
                        using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
                        {
                            var response = reader.ReadToEnd();
                            Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, response);
                        }
                    }
                    else
                        Logger.Instance.AddEntry(we);
                }
                return RetriveAllReferencesFromServiceBasedOnLibraryName(attempts - 1);
            }
            catch (NotSupportedException nse)
            {
                Logger.Instance.AddEntry(nse);
                TelemetriaProxy.Instance.ReportEvent("VBUC Missing Reference", new Dictionary<string, string>() { { "status", "failed" }, { "Message", nse.Message } });
                return result;
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(e);
                // The call with zero attempts only reports; when it fails too, it stops here.
                return attempts == 0 ? result : RetriveAllReferencesFromServiceBasedOnLibraryName(0);
            }
            return result;
        }

        /// <summary>Extracts the zip file into the specified folder.
        /// </summary>
        /// <param name="zipFile">ZIP file to be extracted</param>  
        /// <param name="folderPath">folder where the content is extracted.</param>  
        private static void UnZip(string zipFile, string folderPath)
        {
            try
            {
                if (!File.Exists(zipFile)) throw new FileNotFoundException();
                if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);
                var zipStream = ZipFile.Read(zipFile);
                try
                {
                    var basePath = Path.GetFullPath(folderPath);
                    if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        basePath += Path.DirectorySeparatorChar;
                    foreach (ZipEntry entry in zipStream)
                    {
                        // Every entry must resolve to a path inside the target folder before any
                        // file is extracted. The trailing separator keeps "C:\out" from matching
                        // "C:\out2". For example, an entry "..\x.tlb" resolves outside the folder
                        // and raises an IOException.
                        var entryPath = Path.GetFullPath(Path.Combine(basePath, entry.FileName));
                        if (!entryPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                            throw new IOException("Zip entry is outside of the target folder: " + entry.FileName);
                    }
                    zipStream.ExtractAll(folderPath);
                }
                finally
                {
                    // Disposing here releases the zip file even when the entry check throws.
                    zipStream.Dispose();
                }
            }
            catch (Exception ex)
            {
                TelemetriaProxy.Instance.ReportEvent("VBUC Missing Reference", new Dictionary<string, string>() { { "status", "failed" }, { "Message", ex.Message } });
                Logger.Instance.AddEntry(ex);
            }
            
        }

        /// <summary>
        /// Loads the VBUMShell assembly by name and calls GetLicenseAttributes on the static
        /// Instance of LicenseDetails through reflection. If any of these steps fails, the
        /// exception reaches the retrieval method, whose general catch calls again with zero
        /// attempts. That call fails the same way and returns an empty list.
        /// </summary>
        private Dictionary<string, string> getLicenseInfo()
        {
            var VBUMShellAssembly = Assembly.Load("VBUMShell");
            var licenseDetailsClass = VBUMShellAssembly.GetType("Zenletia.VBUMShell.LicenseDetails");
            var licenseDetailsInstance = licenseDetailsClass.GetProperty("Instance").GetValue(null, null);
            var method = licenseDetailsClass.GetMethod("GetLicenseAttributes");
            var args = new object[] { "loading missing references" };
            //This is the important information to be sent
            string[] importantInformation = { "Message", "LicenseStatus", "IsTrial","LicenseId","Company" };
            //Remove the excess of information
            return (method.Invoke(licenseDetailsInstance, args) as Dictionary<string, string>)
                .Where((pair) => importantInformation.Contains(pair.Key)).ToDictionary((pair) => pair.Key, (pair) => pair.Value); 
        }

    }
}
