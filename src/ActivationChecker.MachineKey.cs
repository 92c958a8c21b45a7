using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Linq;

namespace App
{
    internal partial class ActivationChecker
    {
        private string UnknownValue()
        {
            return ResourceStrings2.GetResourceString(9690);
        }
        public string GetDiskSerial()
        {
            try
            {
                LuckDrawMarket.HardDiskInfo z = HardDiskProvider.GetHardDiskInfo(0);
                return z.SerialNumber;
            }
            catch (Exception exception)
            {
                LogException(exception);
                return ResourceStrings2.GetResourceString(9690);
            }
        }

        /// <summary>
        /// 获取MAC
        /// </summary>
        /// <returns>物理地址</returns>
        public string GetMacAddress()
        {
            try
            {
                string hostName = Dns.GetHostName();
                IPHostEntry hostEntry = Dns.GetHostByName(hostName);
                String strippiong = hostEntry.AddressList[0].ToString();
                IPAddress strloca = IPAddress.Parse(strippiong);
                byte[] macAddr = new byte[6];
                int macAddrLen = (int)macAddr.Length;
                SendARP((int)strloca.Address, 0, macAddr, ref macAddrLen);
                string macAddress = BitConverter.ToString(macAddr, 0, 6);

                if (macAddress == ResourceStrings2.GetResourceString(12799))
                {
                    macAddress = ResourceStrings2.GetResourceString(9690);
                }
                return macAddress;
            }
            catch (Exception exception)
            {
                LogException(exception);
                return ResourceStrings2.GetResourceString(9690);
            }
        }

        public string GetDefaultId()
        {
            return ResourceStrings2.GetResourceString(9690);
        }
        #region 加密解密文件

        /// <summary>
        ///加密文件
        /// </summary>
        /// <param name="sourceFilePath">加密的文件路径</param>
        /// <param name="destfilePath">加密生成文件的路径</param>
        public void EncryptFile(string sourceFilePath, string destfilePath)
        {
            try
            {
                byte[] key = Encoding.Unicode.GetBytes(ResourceStrings2.GetResourceString(12834));//密钥
                byte[] iv = Encoding.Unicode.GetBytes(ResourceStrings2.GetResourceString(12867));//初始化向量
                //aes
                string a = destfilePath;
                using (FileStream c = new FileStream(a, FileMode.Create))
                {
                    RijndaelManaged aes = new RijndaelManaged();
                    CryptoStream cst = new CryptoStream(c, aes.CreateEncryptor(key, iv), CryptoStreamMode.Write);
                    FileStream originalFile = new FileStream(sourceFilePath, FileMode.Open);
                    int data;
                    while ((data = originalFile.ReadByte()) != -1)
                    {
                        cst.WriteByte((byte)data);
                    }
                    originalFile.Close();
                    cst.Close();
                    c.Close();
                }
            }
            catch (Exception exc)
            {
                LogException(exc);
                ShowMessageBox(ResourceStrings2.GetResourceString(12900), ResourceStrings2.GetResourceString(4476));
            }
        }

        /// <summary>
        ///解密文件
        /// </summary>
        /// <param name="sourceFilePath">加密后的文件路径</param>
        /// <param name="destfilePath">解密生成文件的文件路径</param>
        public void DecryptFile(string sourceFilePath, string destfilePath)
        {
            try
            {
                byte[] key = Encoding.Unicode.GetBytes(ResourceStrings2.GetResourceString(12834));//密钥
                byte[] iv = Encoding.Unicode.GetBytes(ResourceStrings2.GetResourceString(12867));//初始化向量
                using (FileStream file = new FileStream(sourceFilePath, FileMode.Open))
                {
                    RijndaelManaged aes = new RijndaelManaged();
                    CryptoStream cst = new CryptoStream(file, aes.CreateDecryptor(key, iv), CryptoStreamMode.Read);
                    FileStream outfile = new FileStream(destfilePath, FileMode.Create);
                    int data;
                    while ((data = cst.ReadByte()) != -1)
                    {
                        outfile.WriteByte((byte)data);
                    }
                    outfile.Close();
                    cst.Close();
                    file.Close();
                }
            }
            catch (Exception exc)
            {
                LogException(exc);
            }
        }
        #endregion
        public string EncryptText(string plainText)
        {
            byte[] key = Encoding.Unicode.GetBytes(ResourceStrings2.GetResourceString(12834));//密钥
            byte[] iv = Encoding.Unicode.GetBytes(ResourceStrings2.GetResourceString(12867));//初始化向量
            byte[] byteText = Encoding.Unicode.GetBytes(plainText);
            //aes
            string encryptedText = null;
            Rijndael aes = Rijndael.Create();
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    using (CryptoStream cst = new CryptoStream(stream, aes.CreateEncryptor(key, iv), CryptoStreamMode.Write))
                    {
                        cst.Write(byteText, 0, byteText.Length);
                        cst.FlushFinalBlock();
                        encryptedText = Convert.ToBase64String(stream.ToArray());
                        encryptedText = encryptedText.Replace(ResourceStrings2.GetResourceString(7089), ResourceStrings2.GetResourceString(12949));
                    }
                }
            }
            catch
            { }
            aes.Clear();
            return encryptedText;
        }
        #region 加密解密字符串
        public string EncryptText(string plainText, bool encrypt)
        {
            var encryptedText = EncryptText(plainText);
            if (encrypt) return encryptedText;
            return encryptedText == null ? string.Empty : encryptedText;
        }
        /// <summary>
        /// 解密
        /// </summary>
        public string DecryptText(string encryptedText)
        {
            encryptedText = encryptedText.Replace(ResourceStrings2.GetResourceString(12949), ResourceStrings2.GetResourceString(7089));
            byte[] key = Encoding.Unicode.GetBytes(ResourceStrings2.GetResourceString(12834));//密钥
            byte[] iv = Encoding.Unicode.GetBytes(ResourceStrings2.GetResourceString(12867));//初始化向量
            byte[] byteText = Convert.FromBase64String(encryptedText);
            string plainText = null;
            Rijndael aes = Rijndael.Create();
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    using (CryptoStream cst = new CryptoStream(stream, aes.CreateDecryptor(key, iv), CryptoStreamMode.Write))
                    {
                        cst.Write(byteText, 0, byteText.Length);
                        cst.FlushFinalBlock();
                        plainText = Encoding.Unicode.GetString(stream.ToArray());
                    }
                }
            }
            catch
            { }
            aes.Clear();
            return plainText;
        }
        public string DecryptText(string encryptedText, bool encrypt)
        {
            var plainText = DecryptText(encryptedText);
            if (encrypt) return plainText;
            return plainText == null ? string.Empty : plainText;
        }
        #endregion
        /// <summary>
        /// 读取授权文件1
        /// </summary>
        public void RefreshLicenseState()
        {
            SqliteHelper sqliteHelper = new SqliteHelper();

            try
            {
                string query = ResourceStrings2.GetResourceString(3364);
                System.Data.DataSet dataSet = sqliteHelper.QueryDataSet(query);
                System.Data.DataRow row = dataSet.Tables[0].Rows[0];
                string keyTBString = row[ResourceStrings2.GetResourceString(3405)].ToString();

                //添加授权记录
                string curDrive = InvokeReflectedString();
                sqliteHelper.UpdateValueInTransaction(ResourceStrings2.GetResourceString(3420), string.Concat(ResourceStrings2.GetResourceString(3433), curDrive, ResourceStrings2.GetResourceString(3454)), ResourceStrings2.GetResourceString(3457));

                string keyST = ReadKeySegmentOne();
                string keyJN = ReadKeySegmentTwo();
                bool encrypt = ReadKeyFlag();
                string keyST2 = ReadKeySegmentThree();
                string keyJN2 = ReadKeySegmentFour();
                string keyJN3 = ReadKeySegmentTwo();
                bool encrypt1 = ReadKeyFlag();
                ReadKeySegmentThree();
                bool b = ValidateLicense(keyTBString, AppConfig.LicenseKey);
                if (b)
                {
                    ReadKeySegmentOne();
                    ReadKeySegmentTwo();
                    ReadKeySegmentThree();
                }
                else
                {
                    string keyTxt = ReadKeySegmentOne();
                    ReadKeySegmentFour();
                    bool encryptTxt = ReadKeyFlag();
                }
            }
            catch (Exception exc)
            {
                LogException(exc);
            }
            PersistLicense();
            if (NeedsUpdate() == VerifyLegacyChecksum())
            {
                MainWindow2.IsDebugMode = false;
                MainWindow2.IsTestMode = false;
                MainWindow2.IsLogEnabled = false;
                MainWindow2.IsAdminMode = true;
                MainWindow2.IsRestarting = true;
                AppConfig.LicenseState = ResourceStrings.ReadResourceById(10087);
                return;
            }
            MainWindow2.IsDebugMode = true;
            MainWindow2.IsTestMode = true;
            MainWindow2.IsLogEnabled = true;
            MainWindow2.IsAdminMode = false;
            MainWindow2.IsRestarting = false;
            AppConfig.LicenseState = ResourceStrings.ReadResourceById(10086);
            Shutdown();
        }

        private string ComposeLicenseKey()
        {
            return string.Concat(BuildPrimaryKeyPart(), BuildSecondaryKeyPart(), BuildTertiaryKeyPart());
        }
        #region 授权检测
        public void PersistLicense()
        {
            RefreshState();
        }

        private string BuildPrimaryKeyPart()
        {
            string keyNameValue = ReadKeySegmentOne();
            string keyContent = string.Concat(ReadKeySegmentFour(), ReadKeySegmentTwo());
            ReadKeySegmentThree();
            string keyDecryText = string.Concat(ReadKeyFlag(), ReadKeySegmentOne(), AppConfig.KeySaltPrimary);
            if (string.Concat(keyNameValue, keyContent) == ResourceStrings2.GetResourceString(12968)) return string.Concat(keyNameValue, keyContent);
            return LoginWindow.SecondaryLabel;
        }
        private string BuildSecondaryKeyPart()
        {
            string keyNameValue = ReadKeySegmentTwo();
            string keyContent = string.Concat(ReadKeySegmentOne(), ReadKeySegmentThree());
            string keyDecryText = string.Concat(ReadKeyFlag(), ReadKeySegmentOne(), AppConfig.KeySaltPrimary);
            if (TrimTrailingSlash(string.Concat(keyNameValue, keyDecryText)) == ResourceStrings2.GetResourceString(11095)) return string.Concat(keyContent, keyDecryText);
            return MainWindow3.ApiUrl;
        }
        private string BuildTertiaryKeyPart()
        {
            string keyNameValue = ReadKeySegmentFour();
            string keyContent = string.Concat(ReadKeyFlag(), ReadKeySegmentThree());
            string keyDecryText = string.Concat(ReadKeySegmentFour(), ReadKeySegmentOne(), AppConfig.KeySaltSecondary);
            if (TrimTrailingSlash(string.Concat(keyContent, keyDecryText)) == ResourceStrings2.GetResourceString(11095)) return string.Concat(keyNameValue, keyDecryText);
            return MainWindow2.SecondaryLabelText;
        }
        private string ComposeMachineKey()
        {
            return string.Concat(BuildAlternateKeyPart(), BuildFallbackKeyPart(), ResolvePath());
        }
        private string BuildAlternateKeyPart()
        {
            string keyNameValue = ReadKeySegmentOne();
            string keyContent = string.Concat(ReadKeySegmentFour(), ReadKeySegmentTwo());
            ReadKeySegmentThree();
            string.Concat(ReadKeyFlag(), ReadKeySegmentOne(), AppConfig.KeySaltPrimary);
            if (string.Concat(keyNameValue, keyContent) == ResourceStrings2.GetResourceString(11095)) return string.Concat(keyNameValue, keyContent);
            return LoginWindow.PrimaryLabel;
        }
        private string BuildFallbackKeyPart()
        {
            string keyNameValue = ReadKeySegmentFour();
            string keyContent = string.Concat(ReadKeyFlag(), ReadKeySegmentThree());
            string keyDecryText = string.Concat(ReadKeySegmentFour(), ReadKeySegmentOne(), AppConfig.KeySaltSecondary);
            if (TrimTrailingSlash(string.Concat(keyContent, keyDecryText)) == ResourceStrings2.GetResourceString(11095)) return string.Concat(keyNameValue, keyDecryText);
            return MainWindow3.BaseUrl;
        }
        #endregion
    }
}
