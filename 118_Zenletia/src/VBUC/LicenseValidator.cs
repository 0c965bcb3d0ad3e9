/*
 * Validates a license file and keeps a count of used lines in an encrypted, signed registry
 * record. ValidateLicense reads the file through LicenseReader, builds a SymmetricEncryptor from
 * its Keyc and Ivc arrays and stores the status in codeError; CodeError and CheckValidation run it
 * lazily. CheckValidity then loads or creates the registry record with ReadRegInfo and tests the
 * clock against StartDate and EndDate and the used lines against the licensed Lines.
 * UpdateMetadata adds lines and rewrites the record through UpdateRegInfo, which also stamps
 * LastUsed. Every step appends to one log file guarded by a named mutex.
 */
#region Using Directives

using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Threading;
using System.Net;
using Microsoft.Win32;

#endregion


namespace Zenletia.VBUC
{
    #region Interface ILicenseValidator

    /// <summary>
    /// COM contract for license checks; each int code it returns is a LicenseErrors value cast to
    /// int.
    /// </summary>
    [ComVisible(true), Guid("5D51D29E-AD8B-4365-B40C-C520ED869516")]
    public interface ILicenseValidator
    {
        /// <summary>
        /// Returns the license status given the full path to the license file
        /// </summary>
        /// <param name="fileName">Full path to the license file</param>
        /// <param name="code">Output param with code describing the license status</param>
        bool ValidateLicense(string fileName, out int code);
        /// <summary>
        /// Return if a license is valid or not
        /// </summary>
        bool ValidateLicense(out int code);
        /// <summary>
        /// Updates license metadata
        /// </summary>
        /// <param name="inc">Lines</param>
        /// <param name="code">Output param with code describing the result of metadata-updating process</param>
        bool UpdateMetadata(int inc, out int code);
        /// <summary>
        /// Verifies if the license is still valid given the local time machine clock
        /// </summary>
        /// <param name="code">Output param with code describing the license status</param>
        bool CheckValidity(out int code);
        /// <summary>
        /// Returns if the license will expire within N days and how many days it has left
        /// </summary>
        /// <param name="days">Days left for the license to expire. On error, value is -1</param>
        bool NotifyDaysLeft(out int days);
        /// <summary>
        /// Verifies if a given feature is enabled
        /// </summary>
        /// <param name="featureName">Feature name</param>
        /// <returns>Whether the feature is enabled or not</returns>
        bool FeatureEnabled(string featureName);
        /// <summary>
        /// Retrieves a string value expressed by the feature
        /// </summary>
        /// <param name="featureName">Feature name</param>
        /// <param name="value">Output param with the value if the label was shown. Otherwise is set to empty</param>
        /// <returns>Whether the feature was found in the license</returns>
        bool StringValueForFeature(string featureName, out string value);
        /// <summary>
        /// Retrieves an int value expressed by the feature
        /// </summary>
        /// <param name="featureName">Feature name</param>
        /// <param name="value">Output param with the value if the label was shown. Otherwise is set to empty</param>
        /// <returns>Whether the feature was found in the license</returns>
        bool IntValueForFeature(string featureName, out int value);
        /// <summary>
        /// Returns how many days to be valid license
        /// </summary>
        /// <param name="days">Days left for the license to be valid. On error, value is 0</param>
        bool DaysToBeValid(out int days);
    }

    #endregion

    #region Class LicenseValidator

    /// <summary>
    /// COM-creatable validator; the first instance built becomes the shared Instance, and licInfo,
    /// regInfo, encryptor and codeError live on each instance.
    /// </summary>
    [Guid("7FB12583-38FA-4148-A8AD-27A6502F6600"), ProgId("Zenletia.VBUC.LicenseValidator"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    public class LicenseValidator : ILicenseValidator
    {
        /// <summary>
        /// Static, so the trial download is tried at most once per process whatever the instance,
        /// which also ends the recursion in ValidateLicense.
        /// </summary>
        private static bool tryInstallLicense = true;
        #region Properties

        /// <summary>
        /// Content of the license file as read by LicenseReader; the code here looks up Keyc, Ivc,
        /// RSA, Guid, StartDate, EndDate, Lines, UnlimitedLines, NotifyBefore and feature flags.
        /// </summary>
        private Dictionary<string, object> licInfo;
        /// <summary>
        /// Usage record decrypted from the registry, holding DateRegistered, Lines (used so far)
        /// and LastUsed; stays null until ReadRegInfo runs.
        /// </summary>
        private Dictionary<string, object> regInfo;
        private SymmetricEncryptor encryptor;
        /// <summary>
        /// Clock reading taken when Now first found the stored LastUsed later than the clock;
        /// startPointSet marks it as taken.
        /// </summary>
        private DateTime startPoint;
        private bool startPointSet; 

        #endregion

        #region Constants

        // initialize the lock objects
        private static Mutex _mutexLogFile = null;
        /// <summary>
        /// Named mutex shared by every process on the machine, so log appends never interleave; it
        /// opens the existing one and creates it when OpenExisting throws.
        /// </summary>
        private static Mutex MutexLogFile
        {
            get
            {
                if (_mutexLogFile == null)
                {
                    try
                    {
                        _mutexLogFile = Mutex.OpenExisting(MUTEX_LOGFILE_NAME);
                    }
                    catch
                    {
                        _mutexLogFile = new Mutex(false, MUTEX_LOGFILE_NAME);
                    }
                }
                return _mutexLogFile;
            }
        }
        private const string MUTEX_LOGFILE_NAME = "LICENCE_VALIDATOR_MUTEX_FOR_LOGFILE";

        #endregion

        /// <summary>
        /// Effective current time that does not fall behind the stored LastUsed. When LastUsed is
        /// later than the clock, the first call records startPoint and returns LastUsed, and later
        /// calls return LastUsed plus the time elapsed since then. Example: LastUsed 10:00, clock
        /// 9:00 at the first call gives 10:00; clock 9:30 on a later call gives 10:30. Otherwise
        /// the plain clock is returned.
        /// </summary>
        private DateTime Now
        {
            get
            {
                if (this.regInfo.TryGetValue("LastUsed", out object obj))
                {
                    DateTime result = (DateTime)obj;
                    if (result > DateTime.Now)
                    {
                        if (!this.startPointSet)
                        {
                            this.startPointSet = true;
                            this.startPoint = DateTime.Now;
                        }
                        else
                        {
                            TimeSpan elapsed = DateTime.Now - this.startPoint;
                            if (elapsed.TotalSeconds < 0.0)
                            {
                                result = result.Subtract(elapsed);
                            }
                            else
                            {
                                result = result.Add(elapsed);
                            }
                        }
                        return result;
                    }
                }
                return DateTime.Now;
            }
        }
        /// <summary>
        /// Appends a timestamped line to VBUM_LogFile.log in the temp folder while holding the
        /// mutex.
        /// </summary>
        internal static void Log(string message)
        {
            MutexLogFile.WaitOne();
            using (var streamWriter = new StreamWriter(Path.GetTempPath() + "VBUM_LogFile.log", true))
            {
                streamWriter.WriteLine("[{0}] {1}", DateTime.Now, message);
            }
            MutexLogFile.ReleaseMutex();
        }

        // The trial-licence service; the setting VBUC_TRIAL_LICENSE_URL points it elsewhere (runs and tests on this machine).
        private static readonly string TRIAL_LICENSE_URL = System.Environment.GetEnvironmentVariable("VBUC_TRIAL_LICENSE_URL") ?? @"https://trial-license.example/api/RetrieveTrialLicense";

        /// <summary>
        /// Fetches a trial license from TRIAL_LICENSE_URL without following redirects and writes
        /// the body to fileName only on a 200 response. Every exception is swallowed, so the caller
        /// learns the outcome only by checking again whether the file exists.
        /// </summary>
        private void ValidateLicenseFailedTryLicenseDownload(string fileName)
        {
            try
            {
                // Create a new 'HttpWebRequest' object to the mentioned URL.
                HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create(TRIAL_LICENSE_URL);
                myHttpWebRequest.AllowAutoRedirect = false;
                using (HttpWebResponse response = (HttpWebResponse)myHttpWebRequest.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        Stream stream = response.GetResponseStream();
                        var writerStream = new StreamWriter(fileName);
                        var outputStream = writerStream.BaseStream;
                        stream.CopyTo(outputStream);
                        outputStream.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// A missing file leads to one download attempt and a recursive call; because
        /// tryInstallLicense is already false then, that call either loads the downloaded file or
        /// reports LicenseNotPresent. An existing file is handed to LoadLicense together with this
        /// instance's fields, so they hold the loaded license afterwards.
        /// </summary>
        public bool ValidateLicense(string fileName, out int code)
        {
            Log(string.Format("Starting validation for file {0}", fileName));
            FileInfo fileInfo = new FileInfo(fileName);
            if (!fileInfo.Exists)
            {
                if (tryInstallLicense)
                {
                    tryInstallLicense = false;
                    Log(string.Format("Starting validation for file {0}, file was not found, we will try to download a new license from Example Software Vendor site.", fileName));
                    ValidateLicenseFailedTryLicenseDownload(fileName);
                    Log(string.Format("Starting validation for file {0}, again.", fileName));
                    return ValidateLicense(fileName, out code);
                }
                else
                {
                    Log("File does not exist");
                    validated = true;
                    codeError = (int)LicenseErrors.LicenseNotPresent;
                    code = this.codeError;
                    return false;
                }
            }
            else
            {
                Log("File does exist!");
                return LoadLicense(fileInfo, ref licInfo, ref encryptor, ref validated, out code);
            }
        }

        /// <summary>
        /// Succeeds only when Keyc and Ivc are non-empty byte arrays of equal length. It then
        /// builds the encryptor and reports LicenseOk. Otherwise it reports LicenseInvalid;
        /// pValidated becomes true when the file was read but lacked the keys, and stays unchanged
        /// when reading threw. The codeError field is written in every case, even when the caller
        /// passes locals.
        /// </summary>
        private bool LoadLicense(FileInfo fileInfo, ref Dictionary<string, object> pLicInfo, ref SymmetricEncryptor pEncryptor, ref bool pValidated, out int code)
        {
            try
            {
                pLicInfo = LicenseReader.ReadLicense(fileInfo.FullName);
                Log("Finished reading license file");
                if (pLicInfo != null && pLicInfo.Count > 0 && pLicInfo.ContainsKey("Keyc") && pLicInfo.ContainsKey("Ivc"))
                {
                    object keyc = pLicInfo["Keyc"];
                    object ivc = pLicInfo["Ivc"];
                    if (keyc != null && ivc != null)
                    {
                        Log("License has Keyc and Ivc");
                        byte[] keyBytes = keyc as byte[];
                        byte[] ivBytes = ivc as byte[];
                        if (keyBytes != null && ivBytes != null && keyBytes.Length == ivBytes.Length && keyBytes.Length > 0)
                        {
                            Log("License has correct Keyc and Ivc, Trying to create encryptor");
                            pEncryptor = new SymmetricEncryptor(keyBytes, ivBytes);
                            Log("Success creating encryptor");
                            pValidated = true;
                            codeError = (int)LicenseErrors.LicenseOk;
                            code = codeError;
                            return true;
                        }
                    }
                }
                Log("License misses information, Keyc or Ivc not present");
                pValidated = true;
            }
            catch (Exception e)
            {
                Log("Unexpected error reading license file: " + e.Message);
            }
            codeError = (int)LicenseErrors.LicenseInvalid;
            code = codeError;
            return false;
        }
        /// <summary>
        /// The folder path ends in a backslash, so FileInfo.Directory is that License folder itself
        /// and the file checked is License\VBUC.lic under the all-users data path.
        /// </summary>
        public bool ValidateLicense( out int code )
        {
            string folderPath = Zenletia.VBUpgrade.Utils.GetAllUsersVbucAppDataPath() + "License\\";
            FileInfo fi = new FileInfo(folderPath);
            return ValidateLicense(fi.Directory?.ToString() + "\\VBUC.lic", out code);
        }

        /// <summary>
        /// Loads the given license file and reports whether it is still within its end date
        /// </summary>
        /// <param name="fileName">Full path to the license file</param>
        public int TouchAndVerifyLicense(string fileName)
        {
            Log(string.Format("Starting validation for file {0}", fileName));

            // Locals leave this instance's licInfo and encryptor untouched, but LoadLicense still
            // overwrites codeError.
            SymmetricEncryptor encryptor = null;
            Dictionary<string, object> licInfo = null;
            bool validated = false;
            int code = (int)LicenseErrors.LicenseOk; ;

            FileInfo fileInfo = new FileInfo(fileName);
            if (!fileInfo.Exists)
            {
                Log("File does not exist");
                validated = true;
                return (int)LicenseErrors.LicenseNotPresent;
            }
            else
            {
                Log("File does exist!");
                if (LoadLicense(fileInfo, ref licInfo, ref encryptor, ref validated, out code))
                {
                    // Unlike CheckValidity, this compares EndDate with the raw clock and adds no
                    // extra day, so the result is LicenseExpiredDate from midnight at the start of
                    // EndDate.
                    DateTime endDate = ((DateTime)licInfo["EndDate"]).ToLocalTime();
                    code = endDate > DateTime.Now ? (int)LicenseErrors.LicenseOk : (int)LicenseErrors.LicenseExpiredDate;
                }
                return code;
            }
        }

        /// <summary>
        /// Adds inc to the used line count and persists it. The result is LicenseUseInvalid when
        /// the registry write fails, LicenseNotPresent when no record was loaded, and
        /// LicenseExpiredLines when the record has no Lines entry. CheckValidity passes 0 only to
        /// rewrite the record with a fresh LastUsed. Needs ReadRegInfo to have run first, since
        /// that sets regInfo and the registry key names.
        /// </summary>
        public bool UpdateMetadata(int inc, out int code )
        {
            if (regInfo != null)
            {
                if (regInfo.TryGetValue("Lines", out object obj))
                {
                    regInfo["Lines"] = (int)obj + inc;
                    if (UpdateRegInfo())
                    {
                        code = (int)LicenseErrors.LicenseOk;
                        return true;
                    }
                    else
                    {
                        code = (int)LicenseErrors.LicenseUseInvalid;
                        return false;
                    }
                }
            }
            else
            {
                code = (int)LicenseErrors.LicenseNotPresent;
                return false;
            }

            code = (int)LicenseErrors.LicenseExpiredLines;
            return false;
        }

        // check license validity with respect to 'today'
        public bool CheckValidity(out int code)
        {
            // by default license is checked starting at midnight
            return CheckValidity(out code, false);
        }
        /// <summary>
        /// Runs only when CodeError, which validates lazily, is LicenseOk; otherwise that code is
        /// returned with false. It then loads the registry record and checks dates and lines. With
        /// beginUpgrade true the used count must be strictly below the licensed Lines, so an
        /// upgrade can start only with a line left. Example: 1000 licensed and 1000 used passes
        /// with beginUpgrade false but gives LicenseExpiredLines with true.
        /// </summary>
        public bool CheckValidity(out int code, bool beginUpgrade)
        {
            bool check = false;

            int codeErr = this.CodeError;
            if (codeErr == (int)LicenseErrors.LicenseOk)
            {

                Log("License checking continues");

                try
                {
                    // Any nonzero code from reading or creating the registry record stops the
                    // check with that code.
                    int errCode = 0;
                    ReadRegInfo(out errCode);
                    if (errCode != 0)
                    {
                        code = errCode;
                        return check;
                    }
                }
                catch (Exception e)
                {
                    Log("Some error reading serialized info:" + e.Message);
                    code = (int)LicenseErrors.LicenseUseInvalid;
                    return check;
                }

                // check the validity of the license: 
                //	type: Unlimited, Timed, Per Line (assumed to have valid start and end dates)
                try
                {
                    if (licInfo.ContainsKey("StartDate") && licInfo.ContainsKey("EndDate"))
                    {
                        DateTime startDate = ((DateTime)licInfo["StartDate"]).ToLocalTime();
                        // One day is added so the license stays valid through the whole EndDate
                        // day, until the following local midnight.
                        DateTime endDate = ((DateTime)licInfo["EndDate"]).ToLocalTime().AddDays(1);
                        DateTime today = Now;

                        if (today < startDate)
                        {
                            code = (int)LicenseErrors.LicenseEarlyDate;
                        }
                        else if (today > endDate)
                        {
                            code = (int)LicenseErrors.LicenseExpiredDate;
                            // On expiry the record is still rewritten with zero added lines, which
                            // refreshes LastUsed.
                            UpdateMetadata(0, out int errCode);
                        }
                        else
                        {
                            // check stays false, giving LicenseExpiredLines, when the record lacks
                            // Lines or the license has neither UnlimitedLines set true nor a Lines
                            // limit.
                            if (regInfo.TryGetValue("Lines", out object nValue))
                            {
                                if (licInfo.TryGetValue("UnlimitedLines", out object valObj) && (bool)valObj)
                                    check = true;
                                if(!check && licInfo.ContainsKey("Lines"))
                                {
                                    if (beginUpgrade)
                                        check = ((int)nValue < (int)licInfo["Lines"]);
                                    else
                                        check = ((int)nValue <= (int)licInfo["Lines"]);
                                }
                            }
                            if (!check)
                            {
                                code = (int)LicenseErrors.LicenseExpiredLines;
                            }
                            // if check is still true, the license is considered valid
                            else
                            {
                                code = (int)LicenseErrors.LicenseOk;
                            }
                        }

                        if (check)
                        {
                            code = (int)LicenseErrors.LicenseOk;
                        }
                    }
                    else
                    {
                        // A license without both dates is reported invalid and check stays false.
                        code = (int)LicenseErrors.LicenseInvalid;
                    }

                    // if everything's fine, do an additional check on license expiration notification
                    if (code == (int)LicenseErrors.LicenseOk)
                    {
                        // The expiry notice is applied only on top of LicenseOk, and it leaves
                        // check true.
                        if (licInfo.ContainsKey("StartDate") && licInfo.ContainsKey("EndDate")
                            && licInfo.TryGetValue("NotifyBefore", out object dummy))
                        {
                            DateTime today = Now;
                            DateTime endDate = ((DateTime)licInfo["EndDate"]).ToLocalTime().AddDays(1);
                            // Remaining days count to the end of the EndDate day and are rounded
                            // to the nearest whole number by Convert.ToInt16. Example: 3.4 days
                            // left with NotifyBefore 5 gives 3, which is at most 5, so the code
                            // becomes LicenseOkButNotifyLicenseWillExpireSoon.
                            int noticeDays = Convert.ToInt16(dummy);
                            int remainingDays = Convert.ToInt16(new TimeSpan(endDate.Ticks - today.Ticks).TotalDays);

                            // if remaining days are less than or equal to those where notice is to be shown,
                            // set the special code
                            if (remainingDays <= noticeDays)
                            {
                                code = (int)LicenseErrors.LicenseOkButNotifyLicenseWillExpireSoon;
                            }
                        }
                    }

                    return check;
                }
                catch (Exception)
                {
                    // A failed cast or lookup in the license data is reported as LicenseInvalid,
                    // returning check as it stood.
                    code = (int)LicenseErrors.LicenseInvalid;
                    return check;
                }
            }
            else
            {
                code = codeErr;
                return false;
            }
        }

        // initialization
        public LicenseValidator()
        {
            this.startPointSet = false;
            if (validatorInstance == null)
            {
                this.codeError = (int)LicenseErrors.LicenseNotValidated;
                validatorInstance = this;
            }
        }

        #region Singleton

        private static LicenseValidator validatorInstance = null;

        /// <summary>
        /// Lazily creates the singleton; the constructor stores the new object in
        /// validatorInstance.
        /// </summary>
        public static LicenseValidator Instance
        {
            get
            {
                if (validatorInstance == null)
                {
                    validatorInstance = new LicenseValidator();
                }
                return validatorInstance;
            }
        }

        #endregion

		#region Private Methods
		private void ReadRegInfo(out int code)
        {
			code = 0;
			if (licInfo != null)
            {
				// Length of the trailing signature. Example: a 1,280-byte Attributes value splits
				// into 1,024 bytes of ciphertext and 256 bytes of signature.
				int fixedBytes = 256;
				// read registry info
				RSACryptoServiceProvider rsa = licInfo["RSA"] as RSACryptoServiceProvider;
				object objGuid = licInfo["Guid"];
				if (rsa != null && objGuid != null)
                {
                    Log("Reading serialized info");
					bool doCreate = false;
					// guidStr and fixedGuidStr are set only here, and UpdateRegInfo builds its
					// registry paths from them, so it depends on this method running first.
					guidStr = ((Guid)objGuid).ToString("B");
					fixedGuidStr = "{DBE0EDF1-4C79-4940-91C3-AF43ED33CA56}"; // GUID for license

					string path = String.Format(regPath, fixedGuidStr, guidStr);
					RegistryKey pridalinLicense = Zenletia.VBUpgrade.PridalinReg.OpenRead(Registry.ClassesRoot, path);
					if (pridalinLicense != null)
					{
						object pridalinRegInfo = pridalinLicense.GetValue("Attributes");
						if (pridalinRegInfo != null)
						{
							byte[] attributesBytes = pridalinRegInfo as byte[];
							if (attributesBytes != null)
							{
								MemoryStream regInfoMS = new MemoryStream(attributesBytes);
								// read data encrypted
								byte[] entrypted = StreamExtender.ReadBytesFromStream(regInfoMS, attributesBytes.Length - fixedBytes);
								// read signature
								byte[] signature = StreamExtender.ReadBytesFromStream(regInfoMS, fixedBytes);
								regInfoMS.Close();

                                Log("Validating serialized info");
								// validate the license
								if (AsymmetricEncryptor.ValidateSign(entrypted, signature, rsa))
								{
									// decrypt the pridalin-lic info
									byte[] decryptedAttributes = encryptor.Decrypt(entrypted);
									MemoryStream dummyMS = new MemoryStream(decryptedAttributes);
									BinaryFormatter dummyBF = new BinaryFormatter();
									object obj = dummyBF.Deserialize(dummyMS);
									regInfo = (Dictionary<string, object>)obj;
									Log("Correct serialized info");
								}
							}
						}
						else
						{
							doCreate = true;
						}
						pridalinLicense.Close();
					}
					else
					{
						doCreate = true;
					}

					if (doCreate)
					{
                        Log("Trying to register the license file");

						// The new record starts at DateRegistered now and 0 lines used;
						// UpdateRegInfo then adds LastUsed and writes it.
						regInfo = new Dictionary<string, object>();
						regInfo.Add("DateRegistered", DateTime.Now);
						regInfo.Add("Lines", 0);

						try
						{
							if (!UpdateRegInfo())
							{
								code = (int)LicenseErrors.LicenseUseInvalid;
							}
						}
						catch (Exception e)
						{
							code = (int)LicenseErrors.LicenseUseInvalid;
							Log("Registration error: " + e.Message);
						}
                        Log("End of registration of the license file");
                    }
					else
					{
						if (!UpdateRegInfo())
						{
							code = (int)LicenseErrors.LicenseUseInvalid;
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes regInfo back to the registry and returns whether it succeeded. If the license key
		/// is missing, it first makes sure Implemented Categories exists under CLSID\{fixed id},
		/// creating it under the root key when needed, and then creates the license subkey. It
		/// returns false when the root key cannot be opened. Keys it creates carry a rule that
		/// gives the world SID full control.
		/// </summary>
		private bool UpdateRegInfo()
		{
			bool res = false;
			RSACryptoServiceProvider rsa = (RSACryptoServiceProvider)licInfo["RSA"];
			if (rsa != null)
			{
				RegistryKey pridalinRoot = null;
				RegistryKey binKey = null;
				var pridalinLicense = Zenletia.VBUpgrade.PridalinReg.OpenWrite(Registry.ClassesRoot, String.Format(regPath, fixedGuidStr, guidStr));
				if (pridalinLicense == null)
				{
					// Create a security setting rule to allow everybody to do anything
					// FullControl: Specifies full control.
					RegistrySecurity rs = new RegistrySecurity();
					// The well-known world SID is translated to its account name, which the access
					// rule takes as a string.
					var everyone = new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.WorldSid, null);
					var everyoneAccount = everyone.Translate(typeof(System.Security.Principal.NTAccount)) as System.Security.Principal.NTAccount;
					RegistryAccessRule rule = new RegistryAccessRule(everyoneAccount.ToString(), RegistryRights.FullControl, AccessControlType.Allow);
					rs.AddAccessRule(rule);

					binKey = Zenletia.VBUpgrade.PridalinReg.OpenWrite(Registry.ClassesRoot, String.Format(subPath, fixedGuidStr));
					// if 'Implemented Categories' doesn't exist Create that sub-key under licenseid  
					if (binKey == null)
					{
                        Log("Open main entry for license, first chance");
						pridalinRoot = Zenletia.VBUpgrade.PridalinReg.OpenWrite(Registry.ClassesRoot, String.Format(rootPath, fixedGuidStr));
						if (pridalinRoot != null)
						{
                            Log("Create main entry");
                            binKey = Zenletia.VBUpgrade.PridalinReg.CreateSubKey(pridalinRoot, "Implemented Categories", rs);
						}
						else
						{
							return res;
						}
					}

					if (binKey != null)
					{
                        Log("Create entry for license");
                        pridalinLicense = Zenletia.VBUpgrade.PridalinReg.CreateSubKey(binKey, guidStr, rs);						
					}
				}

				if (pridalinLicense != null)
				{
                    try
                    {
                        // LastUsed is stamped with Now, which is not earlier than the previous
                        // LastUsed, so setting the clock back does not move the stored time back.
                        regInfo["LastUsed"] = this.Now;
                        BinaryFormatter dummyBF = new BinaryFormatter();
                        MemoryStream regInfoMS = new MemoryStream();

                        dummyBF.Serialize(regInfoMS, regInfo);
                        byte[] licBytes = regInfoMS.ToArray();
                        regInfoMS.Close();

                        byte[] encrypted = encryptor.Encrypt(licBytes);
                        // The signature is taken over the ciphertext, which is what ReadRegInfo
                        // verifies before it decrypts.
                        byte[] signature = AsymmetricEncryptor.Sign(encrypted, rsa);

                        MemoryStream attributesMS = new MemoryStream();
                        BinaryWriter metaWriter = new BinaryWriter(attributesMS);
                        // BinaryWriter writes a byte array raw with no length prefix, so
                        // ReadRegInfo separates the two parts only by the fixed 256-byte signature
                        // length.
                        metaWriter.Write(encrypted);
                        metaWriter.Write(signature);
                        byte[] attributesBytes = attributesMS.ToArray();
                        attributesMS.Close();
                        metaWriter.Close();

                        pridalinLicense.SetValue("Attributes", attributesBytes);
                        pridalinLicense.Close();
                        res = true;
						Log("Update metada for license");
					}
					catch (Exception e)
					{
                        String msg = e.Message;
						Log("Error updating metadata " + msg);
					}
				}
				// Intermediate keys are closed whether or not the write succeeded.
				if (binKey != null)
					binKey.Close();
				if (pridalinRoot != null)
					pridalinRoot.Close();
			}
			return res;
		}

		#endregion

		/// <summary>
		/// Reports the days left only when the license has an int NotifyBefore and the days left
		/// are at most that value. Days run from Now to the start of EndDate, without
		/// CheckValidity's extra day, and are rounded up. Example: 2.1 days with NotifyBefore 5
		/// gives true with 3. An expired license gives zero or a negative count and still returns
		/// true. Every other case, including exceptions, gives -1 and false.
		/// </summary>
		public bool NotifyDaysLeft(out int days)
		{
			try
			{
				int notifyDaysBefore;
                if (IntValueForFeature("NotifyBefore", out notifyDaysBefore))
				{
					if (licInfo.ContainsKey("EndDate"))
					{
						DateTime endDate = ((DateTime)licInfo["EndDate"]).ToLocalTime();
						TimeSpan timeLeft = endDate.Subtract(Now);
						int remainingDays = Convert.ToInt32(Math.Ceiling(timeLeft.TotalDays));
						if (remainingDays <= notifyDaysBefore)
						{
							days = remainingDays;
							return true;
						}
					}

				}
			}
			catch (Exception)
			{
			}
			days = -1;
			return false;
		}

		/// <summary>
		/// Counts whole calendar days from today to StartDate and returns true only when the start
		/// lies in the future. Example: StartDate tomorrow gives 1. Otherwise, or on any exception,
		/// it gives 0 and false.
		/// </summary>
		public bool DaysToBeValid(out int days)
		{
			try
			{
                if (licInfo.ContainsKey("StartDate"))
				{
                    DateTime startDate = ((DateTime)licInfo["StartDate"]).ToLocalTime();
				    TimeSpan timeLeft = startDate.Date.Subtract(Now.Date);
				    int remainingDays = Convert.ToInt32(Math.Ceiling(timeLeft.TotalDays));
				    if (remainingDays > 0)
				    {
					    days = remainingDays;
					    return true;
				    }
				}
			}
			catch (Exception)
			{
			}
			days = 0;
			return false;
		}

		/// <summary>
		/// Returns true if the feature is present or false otherwise
		/// </summary>
		/// <param name="featureName">The feature Name</param>
		/// <returns></returns>
        public bool FeatureEnabled(string featureName, bool defaultValue)
        {
            // A stored value that is missing or not a bool falls back to defaultValue.
            if (licInfo != null && licInfo.ContainsKey(featureName))
            {
                object licFeature = licInfo[featureName];
                if (licFeature is bool)
                    return (bool)licFeature;
            }
            return defaultValue;
        }

        public bool FeatureEnabled(string featureName) => this.FeatureEnabled(featureName, false);

        /// <summary>
        /// Converts string, DateTime (local time as MM/dd/yyyy), int and long values to text; any
        /// other type counts as not found.
        /// </summary>
        public bool StringValueForFeature(string featureName, out string value)
		{
			if (licInfo != null && licInfo.ContainsKey(featureName))
			{
				object licFeature = licInfo[featureName];
				if (licFeature is string)
				{
					value = (string)licFeature;
					return true;
				}
				if (licFeature is DateTime)
				{
					DateTime valueAsDate = (DateTime)licFeature;
					valueAsDate = valueAsDate.ToLocalTime();
					value = valueAsDate.ToString("MM/dd/yyyy");
					return true;
				}
				if (licFeature is int)
				{
					value = ((int)licFeature).ToString();
					return true;
				}
				if (licFeature is long)
				{
					value = ((long)licFeature).ToString();
					return true;
				}
			}
			value = string.Empty;
			return false;
		}

		public bool DatetimeValueForFeature(string featureName, out DateTime value)
		{
			if (licInfo != null && licInfo.ContainsKey(featureName))
			{
				object licFeature = licInfo[featureName];
				if (licFeature is DateTime)
				{
					value = ((DateTime)licFeature).ToLocalTime();
					return true;
				}
			}
			// A missing value or one that is not a DateTime yields DateTime.MinValue and false.
			value = new DateTime();
			return false;
		}

		/// <summary>
		/// Return the int value for the specified feature if present
		/// If not found returns false
		/// </summary>
		/// <param name="featureName"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool IntValueForFeature(string featureName, out int value)
		{
			if (licInfo != null && licInfo.ContainsKey(featureName))
			{
				object licFeature = licInfo[featureName];
				if (licFeature is int)
				{
					value = (int)licFeature;
					return true;
				}
			}
			value = 0;
			return false;
		}

        /// <summary>
        /// Reads from the registry record instead of the license file, for example the used line
        /// count under Lines.
        /// </summary>
        public bool IntValueForRegFeature(string featureName, out int value)
        {
            if (regInfo != null && regInfo.ContainsKey(featureName))
            {
                object licFeature = regInfo[featureName];
                if (licFeature is int)
                {
                    value = (int)licFeature;
                    return true;
                }
            }
            value = 0;
            return false;
        }

        /// <summary>
        /// Reads DateRegistered or LastUsed style entries from the registry record, converted to
        /// local time.
        /// </summary>
        public bool DatetimeValueForRegFeature(string featureName, out DateTime value)
        {
            if (regInfo != null && regInfo.ContainsKey(featureName))
            {
                object licFeature = regInfo[featureName];
                if (licFeature is DateTime)
                {
                    value = ((DateTime)licFeature).ToLocalTime();
                    return true;
                }
            }
            value = new DateTime();
            return false;
        }

		/// <summary>
		/// True once a load finished or a missing file was reported; it stays false when reading
		/// the license threw.
		/// </summary>
		public bool HasValidated()
		{
			return validated;
		}
		#region Properties

		string guidStr;
		string fixedGuidStr;

		/// <summary>
		/// Registry path templates: {0} is fixedGuidStr and {1} is guidStr.
		/// </summary>
		const string regPath = @"CLSID\{0}\Implemented Categories\{1}";
		const string subPath = @"CLSID\{0}\Implemented Categories";
		const string rootPath = @"CLSID\{0}";

		bool validated;
		int codeError;

		/// <summary>
		/// Gets the license status code, validating the license first if that has not happened yet.
		/// </summary>
		/// <value>the license status code</value>
		public int CodeError
		{
			get
			{
				CheckValidation();
				return codeError;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Checks if the Validation has occurred, and thus it is needed no invoke the license checking method
		/// </summary>
		public void CheckValidation()
		{
			// Validates only while the code is still LicenseNotValidated; the field is passed as
			// out, so ValidateLicense writes the final status straight into it.
			if (this.codeError == (int)LicenseErrors.LicenseNotValidated)
			{
				this.ValidateLicense(out this.codeError);
			}
		}

		/// <summary>
		/// Makes that the license checking logic return to the point before validation occurred
		/// </summary>
		public void Restart()
		{
			// Forces the license file to be read again at once, replacing licInfo and encryptor;
			// regInfo is left as it is until the next ReadRegInfo.
			this.codeError = (int)LicenseErrors.LicenseNotValidated;
			this.CheckValidation();
		}
		#endregion
    }
    #endregion
}
