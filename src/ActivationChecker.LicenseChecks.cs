using System;
using System.Data;
using System.Management;

namespace App
{
    /// <summary>
    /// Registration, machine and key readers used by the licence code and by the forms that run it.
    /// </summary>
    internal partial class ActivationChecker
    {
        #region 授权校验

        /// <summary>
        /// Whether this copy is registered: the stored registration code is checked by the native
        /// licence library, in the same way ValidateLicense asks it. Anything that cannot be checked
        /// (no library, no stored code, no answer) counts as not registered.
        /// </summary>
        public bool Validate()
        {
            try
            {
                string licenseCode = ReadLicenseCode();
                if (licenseCode == "")
                {
                    return VerifyLegacyChecksum();
                }
                NativeLibraryLoader2 nativeLoader = new NativeLibraryLoader2();
                object[] args = new object[] { licenseCode, AppConfig.Edition };
                Type[] argTypes = new Type[] { typeof(string), typeof(string) };
                HolderKind[] argKinds = new HolderKind[] { HolderKind.Primary, HolderKind.Primary };
                object nativeResult = nativeLoader.CallNative(ResourceStrings2.GetResourceString(12600), ResourceStrings2.GetResourceString(12788), args, typeof(IntPtr), argTypes, argKinds);
                return nativeResult != null && Convert.ToInt32(nativeResult.ToString()) == 1;
            }
            catch
            {
                return VerifyLegacyChecksum();
            }
        }

        /// <summary>
        /// The granted outcome of the licence code's comparisons: an edition that covers the
        /// requirement, stored hashes that match, a local key found valid (ApplyFlags).
        /// </summary>
        public bool VerifyChecksum()
        {
            return true;
        }

        /// <summary>
        /// The refused outcome of the licence code's comparisons: ValidateLicense starts from it, a
        /// requirement above the edition and a hash mismatch end in it.
        /// </summary>
        public bool VerifyLegacyChecksum()
        {
            return false;
        }

        public bool VerifyLicense()
        {
            AppConfig.IsRegistered = Validate();
            return AppConfig.IsRegistered;
        }

        public bool CheckRegistration()
        {
            return Validate();
        }

        public bool CheckRegistered()
        {
            return Validate();
        }

        public bool CheckActivation()
        {
            AppConfig.IsActivated = Validate();
            return AppConfig.IsActivated;
        }

        /// <summary>
        /// A copy that is not verified as registered runs as a trial.
        /// </summary>
        public bool IsTrialVersion()
        {
            return !Validate();
        }

        /// <summary>
        /// A licence that cannot be verified counts as expired.
        /// </summary>
        public bool CheckLicenseExpired()
        {
            return !Validate();
        }

        /// <summary>
        /// The expiry date can only come from the licence library; without a verified licence it
        /// is the earliest date, so it has always passed.
        /// </summary>
        public DateTime ReadExpiry()
        {
            if (!Validate())
            {
                return DateTime.MinValue;
            }
            return DateTime.MaxValue;
        }

        /// <summary>
        /// The five segments of the edition key that the Resolve methods and NeedsUpdate put
        /// together and compare with the values held in the string table. The segment values
        /// belong to the vendor's licence scheme and are not part of this source, so they cannot
        /// be given here: reading one throws, and no check built on them can pass.
        /// </summary>
        private string GetSegmentA()
        {
            return ReadMissingSegment();
        }

        private string GetSegmentB()
        {
            return ReadMissingSegment();
        }

        private string GetSegmentC()
        {
            return ReadMissingSegment();
        }

        private string GetSegmentD()
        {
            return ReadMissingSegment();
        }

        private string GetSegmentE()
        {
            return ReadMissingSegment();
        }

        private string ReadMissingSegment()
        {
            throw new InvalidOperationException("The edition key segments are not available.");
        }

        /// <summary>
        /// Drops any path separators at the end, so a combined path compares the same with or
        /// without them.
        /// </summary>
        public string TrimTrailingSlash(string path)
        {
            return path.TrimEnd('\\', '/');
        }

        private string ResolvePath()
        {
            return TrimTrailingSlash(AppConfig.BasePath);
        }

        #endregion

        #region 注册码

        /// <summary>
        /// The registration code stored in the settings row; empty when there is none or the row
        /// cannot be read.
        /// </summary>
        public string ReadLicenseCode()
        {
            return ReadSettingsValue(3405);
        }

        public string ReadRegisterCode()
        {
            AppConfig.RegisterCode = ReadLicenseCode();
            return AppConfig.RegisterCode;
        }

        public string ReadSerial()
        {
            return ReadLicenseCode();
        }

        public string ReadKey()
        {
            return AppConfig.ActivationKey;
        }

        /// <summary>
        /// Segments of the stored registration code, which is written as dash-separated groups;
        /// a missing segment is empty.
        /// </summary>
        private string ReadKeySegmentOne()
        {
            return ReadKeySegment(0);
        }

        private string ReadKeySegmentTwo()
        {
            return ReadKeySegment(1);
        }

        private string ReadKeySegmentThree()
        {
            return ReadKeySegment(2);
        }

        private string ReadKeySegmentFour()
        {
            return ReadKeySegment(3);
        }

        private string ReadKeySegment(int index)
        {
            string[] segments = ReadLicenseCode().Split('-');
            return index < segments.Length ? segments[index] : "";
        }

        /// <summary>
        /// Whether a registration code is stored at all.
        /// </summary>
        private bool ReadKeyFlag()
        {
            return ReadLicenseCode() != "";
        }

        /// <summary>
        /// The three checksums that ProcessUpdate writes to the settings row and IsUpToDate reads
        /// back.
        /// </summary>
        public string GetFirstValue()
        {
            return ReadSettingsValue(13925);
        }

        public string GetSecondValue()
        {
            return ReadSettingsValue(13954);
        }

        public string GetThirdValue()
        {
            return ReadSettingsValue(13983);
        }

        private string GetFirstCode()
        {
            return GetFirstValue();
        }

        private string GetSecondCode()
        {
            return GetSecondValue();
        }

        private string GetThirdCode()
        {
            return GetThirdValue();
        }

        public string ReadFirstCode()
        {
            return GetFirstValue();
        }

        public string ReadSecondCode()
        {
            return GetSecondValue();
        }

        public string ReadThirdCode()
        {
            return GetThirdValue();
        }

        public string ReadFourthCode()
        {
            return ReadLicenseCode();
        }

        /// <summary>
        /// One column of the first settings row as text; empty when the row or the column cannot
        /// be read.
        /// </summary>
        private string ReadSettingsValue(int columnKey)
        {
            try
            {
                DataSet dataSet = new SqliteHelper().QueryDataSet(ResourceStrings2.GetResourceString(3364));
                return Convert.ToString(dataSet.Tables[0].Rows[0][ResourceStrings2.GetResourceString(columnKey)]);
            }
            catch
            {
                return "";
            }
        }

        #endregion

        #region 机器码

        /// <summary>
        /// The machine code, put together from the same machine parts in the same order as the
        /// first machine code in ValidateLicense.
        /// </summary>
        public string GetMachineCode()
        {
            string partA = GetMachinePartA();
            string partB = string.Concat(GetMachinePartB(), GetMachinePartC());
            string partC = GetMachinePartD();
            string partD = string.Concat((object)GetMachineNumber(), GetMachinePartA(), AppConfig.MachineSuffix);
            AppConfig.MachineCode = string.Concat(partB, partA, partC, partD);
            return AppConfig.MachineCode;
        }

        public string ReadMachineCode()
        {
            return GetMachineCode();
        }

        public string ReadMachineId()
        {
            return GetMachineCode();
        }

        public string CollectMachineId()
        {
            return GetMachineCode();
        }

        public string GetMachineInfo()
        {
            return GetMachineCode();
        }

        public string LoadSystemInfo()
        {
            return GetMachineCode();
        }

        public string RefreshMachineInfo()
        {
            return GetMachineCode();
        }

        private string GetMachinePartA()
        {
            return GetCpuId();
        }

        private string GetMachinePartB()
        {
            return GetDiskSerial();
        }

        private string GetMachinePartC()
        {
            return GetBoardInfo();
        }

        private string GetMachinePartD()
        {
            return GetMacAddress();
        }

        private int GetMachineNumber()
        {
            return Environment.ProcessorCount;
        }

        private string GetDeviceCode()
        {
            return GetMachineCode();
        }

        /// <summary>
        /// The first machine id and its format are the disk serial as it stands; the second
        /// is the network address.
        /// </summary>
        private string GetFirstDeviceId()
        {
            return GetDiskSerial();
        }

        private string GetFirstDeviceFormat()
        {
            return "{0}";
        }

        private string GetSecondDeviceId()
        {
            return GetMacAddress();
        }

        private string GetSecondDeviceFormat()
        {
            return "{0}";
        }

        public string GetCpuId()
        {
            return ReadManagementValue("SELECT ProcessorId FROM Win32_Processor", "ProcessorId");
        }

        public string ReadProcessorInfo()
        {
            return GetCpuId();
        }

        public string GetProcessorInfo()
        {
            return GetCpuId();
        }

        public string GetHardwareId()
        {
            return GetCpuId();
        }

        public string ReadHardwareId()
        {
            return GetCpuId();
        }

        public string ReadHardwareInfo()
        {
            return GetCpuId();
        }

        public string GetBoardInfo()
        {
            return ReadManagementValue("SELECT SerialNumber FROM Win32_BaseBoard", "SerialNumber");
        }

        public string GetVolumeSerial()
        {
            return ReadManagementValue("SELECT VolumeSerialNumber FROM Win32_LogicalDisk WHERE DriveType = 3", "VolumeSerialNumber");
        }

        public string ReadVolumeInfo()
        {
            return GetVolumeSerial();
        }

        public string ReadUserInfo()
        {
            return Environment.UserName;
        }

        /// <summary>
        /// The first non-empty value of the property in the query's results; the unknown value when
        /// there is none or the query fails.
        /// </summary>
        private string ReadManagementValue(string query, string propertyName)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
                {
                    foreach (ManagementBaseObject item in searcher.Get())
                    {
                        string value = Convert.ToString(item[propertyName]);
                        if (value != null && value.Trim() != "")
                        {
                            return value.Trim();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogException(exception);
            }
            return UnknownValue();
        }

        #endregion

        #region 授权服务

        /// <summary>
        /// The licence service address is a setting; the request parts are the machine code and
        /// the configured activation key.
        /// </summary>
        private string GetServiceAddress()
        {
            return MainWindow3.ApiUrl;
        }

        private string GetRequestSuffix()
        {
            return AppConfig.Edition;
        }

        private string GetRequestKey()
        {
            return ReadKey();
        }

        #endregion

        #region 授权流程

        /// <summary>
        /// The steps below have nothing of their own to do: the outcome of each check is kept by
        /// its caller (AppConfig.LicenseState, the settings flags).
        /// </summary>
        public void ReportValidation()
        {
        }

        public void ReportValidationWithKey()
        {
        }

        public void RefreshLicense()
        {
        }

        private void RefreshState()
        {
        }

        public void ResetState()
        {
        }

        public void ResetCodes()
        {
        }

        private void PrepareCodes()
        {
        }

        #endregion
    }
}
