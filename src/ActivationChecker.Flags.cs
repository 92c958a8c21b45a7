using System;
using System.Data;
using System.IO;

namespace App
{
    internal partial class ActivationChecker
    {
        private static readonly int[] DatabaseFlagKeys = { 7700, 7781, 7891, 8001, 8111 };

        private static readonly int[] PrimaryFlagKeys = { 7745, 7754, 7763, 7772, 7781, 7792, 7803, 7814, 7825, 7836, 7847 };

        private static readonly int[] SecondaryFlagKeys = { 7858, 7869, 7880, 7891, 7902, 7913, 7924, 7935, 7946, 7957, 7968 };

        public bool ValidateLicense(string licenseKey, string userName)
        {
            bool result = VerifyLegacyChecksum();
            try
            {
                string partA = GetMachinePartA();
                string partB = string.Concat(GetMachinePartB(), GetMachinePartC());
                string partC = GetMachinePartD();
                string partD = string.Concat((object)GetMachineNumber(), GetMachinePartA(), AppConfig.MachineSuffix);
                string machineCode = string.Concat(partB, partA, partC, partD);
                if (machineCode == ResourceStrings2.GetResourceString(11028))
                {
                    return false;
                }

                NativeLibraryLoader2 nativeLoader = new NativeLibraryLoader2();
                string productCode = AppConfig.Edition;
                object[] args = new object[] { licenseKey, productCode };
                Type[] argTypes = new Type[] { typeof(string), typeof(string) };
                HolderKind[] argKinds = new HolderKind[] { HolderKind.Primary, HolderKind.Primary };

                string sql = ResourceStrings2.GetResourceString(12646);
                DataSet licenseData = new SqliteHelper().QueryDataSet(sql);
                DataRow licenseRow = licenseData.Tables[0].Rows[0];
                string licenseCode = licenseRow[ResourceStrings2.GetResourceString(3405)].ToString();
                string licenseName = licenseRow[ResourceStrings2.GetResourceString(333)].ToString();
                AppConfig.LicenseKey = string.Concat(licenseName, ResourceStrings2.GetResourceString(1506), licenseCode);

                bool databaseFlag = licenseRow[ResourceStrings2.GetResourceString(12689)].ToString() == ResourceStrings2.GetResourceString(3352);
                foreach (int key in DatabaseFlagKeys)
                {
                    Publisher.Write(AppConfig.SettingsFile, ResourceStrings2.GetResourceString(key), databaseFlag);
                }

                if (AppConfig.UseLocalLicense)
                {
                    bool keyValid = false;
                    GetMachinePartA();
                    GetMachinePartC();
                    GetMachinePartD();
                    try
                    {
                        string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                        folder = string.Concat(folder, ResourceStrings2.GetResourceString(12704));
                        string keyFile = string.Concat(folder, ResourceStrings2.GetResourceString(12745));
                        licenseName = "";
                        licenseCode = "";
                        try
                        {
                            using (StreamReader reader = new StreamReader(keyFile))
                            {
                                licenseName = reader.ReadLine().ToString().TrimEnd(new char[] { '\r' }).TrimEnd(new char[] { '\n' });
                                licenseCode = reader.ReadLine().ToString().TrimEnd(new char[] { '\r' }).TrimEnd(new char[] { '\n' });
                                reader.Close();
                            }
                        }
                        catch
                        {
                        }
                    }
                    catch
                    {
                        licenseName = "";
                        licenseCode = "";
                    }

                    string keySuffix = ResourceStrings2.GetResourceString(12760);
                    if (AppConfig.Edition.ToUpper() == ResourceStrings2.GetResourceString(12765).ToUpper())
                    {
                        keySuffix = "";
                    }
                    ValidateKey(licenseName, licenseCode, ref keyValid, keySuffix);
                    ApplyFlags(keyValid == VerifyChecksum());
                }
                else
                {
                    string nativeResult = nativeLoader.CallNative(ResourceStrings2.GetResourceString(12600), ResourceStrings2.GetResourceString(12788), args, typeof(IntPtr), argTypes, argKinds).ToString();
                    ApplyFlags(Convert.ToInt32(nativeResult) == 1);
                }

                partA = GetMachinePartB();
                partB = string.Concat(GetMachinePartC(), GetMachinePartC());
                partC = GetMachinePartA();
                partD = string.Concat(GetMachinePartC(), (object)GetMachineNumber(), AppConfig.MachineSuffix);
                machineCode = ComputeMd5Hash(string.Concat(partB, partA, partC, partD));
                if (machineCode == ResourceStrings2.GetResourceString(11028))
                {
                    return false;
                }
                if (machineCode == ResourceStrings2.GetResourceString(11095))
                {
                    return false;
                }
                if (machineCode == ResourceStrings2.GetResourceString(11162))
                {
                    return false;
                }
                if (machineCode == ResourceStrings2.GetResourceString(11229))
                {
                    return false;
                }
                if (machineCode == ResourceStrings2.GetResourceString(11296))
                {
                    return false;
                }
                if (machineCode == ResourceStrings2.GetResourceString(11363))
                {
                    return false;
                }
                if (machineCode.Equals(ResourceStrings2.GetResourceString(11430)))
                {
                    return Validate();
                }
            }
            catch (Exception ex)
            {
                result = VerifyLegacyChecksum();
                LogException(ex);
            }
            return result;
        }

        private void ApplyFlags(bool granted)
        {
            if (granted)
            {
                WriteFlags(PrimaryFlagKeys, VerifyChecksum);
                WriteFlags(SecondaryFlagKeys, VerifyLegacyChecksum);
            }
            else
            {
                WriteFlags(PrimaryFlagKeys, VerifyLegacyChecksum);
                WriteFlags(SecondaryFlagKeys, VerifyChecksum);
            }
        }

        private void WriteFlags(int[] keys, Func<bool> value)
        {
            foreach (int key in keys)
            {
                Publisher.Write(AppConfig.SettingsFile, ResourceStrings2.GetResourceString(key), value());
            }
        }
    }
}
