using System;
using System.Text;
using System.Windows;
using System.Data.Sql;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
namespace App
{
    /// <summary>
    /// Static wrappers that share one native library loader. Each wrapper calls an export whose
    /// name is read from the resource strings and turns the native result into an int.
    /// </summary>
    class ReflectionBridge
    {
        /// <summary>
        /// This is one loader shared by every wrapper. Ping releases it in its finally block, so
        /// wrappers that do not call SyncConfiguration depend on the library already being loaded.
        /// </summary>
        private static NativeLibraryLoader2 sqlheler = new NativeLibraryLoader2();
        private static String mdbPath = ResourceStrings2.GetResourceString(37985);
        public static void SyncConfiguration()
        {
            // IntPtr.Size is 8 only in a 64-bit process. A native library must match the bitness
            // of the process, so the bundled file is chosen to match.
            if(IntPtr.Size == 8){
             mdbPath = ResourceStrings2.GetResourceString(37960);
            }else
            {
                mdbPath = ResourceStrings2.GetResourceString(37985);
            }
            String result = "";
            // The result receives the path of the extracted file, and the next step hashes that
            // file.
            sqlheler.ExtractAndLoad(mdbPath, ref result);
            // The hash of the extracted file is converted and then compared against values held in
            // the resource strings.
            String flag = LowerCaseConverter.Invoke(new ActivationChecker().ComputeFileHash(result));
            if (flag == ResourceStrings2.GetResourceString(38010))
            {
                if(flag == ResourceStrings2.GetResourceString(38075))
                {
                    sqlheler.Release();
                    new ActivationChecker().ShowMessageBox(ResourceStrings2.GetResourceString(38140));
                }
            }
        }        

        public static Int32 QueryInt(string passWord)
        {

            // Only this wrapper reloads and rechecks the library before calling it.
            SyncConfiguration();
            // -1 is the failure value. Any exception, or a result that does not parse, also gives
            // -1, so a native -1 cannot be told apart from a failure.
            int fResult = -1;
            try
            {
                var key = passWord;
                object[] params_e = new object[] { key };
                Type[] paramsTypes_b = new Type[] { typeof(string) };
                HolderKind[] holderKinds = new HolderKind[] { HolderKind.Primary };
                // The native return is declared as IntPtr. Converting it to a string and parsing
                // it as int throws when the value is out of int range, which the catch maps to -1.
                var to_ID = Convert.ToString(sqlheler.CallNative(String.Empty, ResourceStrings2.GetResourceString(38155), params_e, typeof(IntPtr), paramsTypes_b, holderKinds));
                fResult = int.Parse(to_ID);
            }
            catch
            {
                fResult = -1;
            }
            return fResult;
        }

        /// <summary>
        /// This wrapper does not call SyncConfiguration, so the library must already be loaded.
        /// </summary>
        public static Int32 QueryIntChecked(string ckey)
        {

            int fResult = -1;
            try
            {
                object[] params_e = new object[] { ckey };
                Type[] paramsTypes_b = new Type[] { typeof(string) };
                HolderKind[] holderKinds = new HolderKind[] { HolderKind.Primary };
                var to_ID = Convert.ToString(sqlheler.CallNative(String.Empty, ResourceStrings2.GetResourceString(38178), params_e, typeof(IntPtr), paramsTypes_b, holderKinds));
                fResult = int.Parse(to_ID);
            }
            catch (Exception)
            {
                fResult = -1;
            }
            return fResult;
        }

        /// <summary>
        /// The length is passed as its own argument and is not checked against input.Length here.
        /// </summary>
        public static Int32 SendPacket(Int32 context, Int32 inputLen, byte[] input)
        {

            int fResult = -1;
            try
            {
                object[] params_e = new object[] { context, inputLen, input};
                Type[] paramsTypes_b = new Type[] { typeof(Int32), typeof(Int32), typeof(byte[]) };
                HolderKind[] holderKinds = new HolderKind[] { HolderKind.Primary, HolderKind.Primary, HolderKind.Primary };
                var to_ID = Convert.ToString(sqlheler.CallNative(String.Empty, ResourceStrings2.GetResourceString(38193), params_e, typeof(IntPtr), paramsTypes_b, holderKinds));
                fResult = int.Parse(to_ID);
            }
            catch (Exception)
            {
                fResult = -1;
            }
            return fResult;
        }

        /// <summary>
        /// This has the same shape as SendPacket, but calls a different export.
        /// </summary>
        public static Int32 SendFrame(Int32 context, Int32 outputLen, byte[] output)
        {
            int fResult = -1;
            try
            {
                object[] params_e = new object[] { context, outputLen, output };
                Type[] paramsTypes_b = new Type[] { typeof(Int32), typeof(Int32), typeof(byte[]) };
                HolderKind[] holderKinds = new HolderKind[] { HolderKind.Primary, HolderKind.Primary, HolderKind.Primary };
                var to_ID = Convert.ToString(sqlheler.CallNative(String.Empty, ResourceStrings2.GetResourceString(38206), params_e, typeof(IntPtr), paramsTypes_b, holderKinds));
                fResult = int.Parse(to_ID);
            }
            catch (Exception)
            {
                fResult = -1;
            }
            return fResult;
        }

        public static Int32 SendEncrypted(string ckey, byte[] encryptKey,Int32 keyLen)
        {

            int fResult = -1;
            try
            {
                // Key bytes are derived from ckey together with this source before the call, so
                // the native side never receives ckey itself.
                var keySource = SystemDefaultEncoding.CallStatic();
                byte[] pkey = StringBytesEncoder.Invoke(keySource, ckey);
                object[] params_e = new object[] { pkey, encryptKey,keyLen };
                Type[] paramsTypes_b = new Type[] { typeof(byte[]), typeof(byte[]), typeof(Int32) };
                HolderKind[] holderKinds = new HolderKind[] { HolderKind.Primary, HolderKind.Primary, HolderKind.Primary };
                var to_ID = Convert.ToString(sqlheler.CallNative(String.Empty, ResourceStrings2.GetResourceString(38221), params_e, typeof(IntPtr), paramsTypes_b, holderKinds));
                fResult = int.Parse(to_ID);
            }
            catch (Exception)
            {
                fResult = -1;
            }
            return fResult;
        }

        /// <summary>
        /// This mirrors SendEncrypted with a different export; the key is derived the same way.
        /// </summary>
        public static Int32 SendSigned(string ckey, byte[] decryptKey,Int32 keyLen)
        {

            int fResult = -1;
            try
            {
                var keySource = SystemDefaultEncoding.CallStatic();
                byte[] pkey = StringBytesEncoder.Invoke(keySource, ckey);
                object[] params_e = new object[] { pkey, decryptKey,keyLen };
                Type[] paramsTypes_b = new Type[] { typeof(byte[]), typeof(byte[]), typeof(Int32) };
                HolderKind[] holderKinds = new HolderKind[] { HolderKind.Primary, HolderKind.Primary, HolderKind.Primary };
                var to_ID = Convert.ToString(sqlheler.CallNative(String.Empty, ResourceStrings2.GetResourceString(38254), params_e, typeof(IntPtr), paramsTypes_b, holderKinds));
                fResult = int.Parse(to_ID);
            }
            catch (Exception)
            {
                fResult = -1;
            }
            return fResult;
        }

        /// <summary>
        /// A StringBuilder is passed so the native side can write text into it. The caller sets its
        /// capacity.
        /// </summary>
        public static Int32 FillBuilder(StringBuilder sb)
        {

            int fResult = -1;
            try
            {
                object[] params_e = new object[] { sb };
                Type[] paramsTypes_b = new Type[] { typeof(StringBuilder) };
                HolderKind[] holderKinds = new HolderKind[] { HolderKind.Primary };
                var to_ID = Convert.ToString(sqlheler.CallNative(String.Empty, ResourceStrings2.GetResourceString(38287), params_e, typeof(IntPtr), paramsTypes_b, holderKinds));
                fResult = int.Parse(to_ID);
            }
            catch (Exception)
            {
                fResult = -1;
            }
            return fResult;
        }

        /// <summary>
        /// The finally block releases the library even when the call succeeds, so any wrapper
        /// called after Ping needs the library loaded again.
        /// </summary>
        public static Int32 Ping()
        {

            int fResult = -1;
            try
            {

                object[] params_e = new object[] { };
                Type[] paramsTypes_b = new Type[] { };
                HolderKind[] holderKinds = new HolderKind[] { };
                var to_ID = Convert.ToString(sqlheler.CallNative(String.Empty, ResourceStrings2.GetResourceString(38318), params_e, typeof(IntPtr), paramsTypes_b, holderKinds));
                fResult = int.Parse(to_ID);
            }
            catch (Exception)
            {
                fResult = -1;
            }
            finally
            {
                sqlheler.Release();
            }
            return fResult;
        }

    }

}
