/*
 * Writes a DLL embedded as a manifest resource to a file under AppConfig.BasePath, loads it with
 * LoadLibrary, looks up one exported function and calls it through a dynamically emitted stdcall
 * calli stub. An instance holds one library handle and one procedure address, so calls must come
 * in order. Load the library with ExtractAndLoad or let CallNative load it, then call
 * ResolveProcedure, then InvokeNativeFunction. CallNative performs the last two steps after
 * loading if no library is loaded yet. Release frees the handle, zeroes both fields and empties
 * the folder named by resource string 8203.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection.Emit;
using System.Reflection;
using System.IO;

namespace App
{
    class NativeLibraryLoader2
    {
        private const string TempFolderName = "tmpjpg";//临时文件夹名称

        #region FromWindows 本例只用到这三个非托管函数
        /// <summary>
        /// LoadLibrary and GetProcAddress return IntPtr.Zero on failure, which is the value the
        /// methods below test.
        /// </summary>
        [DllImport("kernel32")]
        public static extern IntPtr LoadLibrary(string dllName);
        [DllImport("kernel32")]
        public static extern IntPtr GetProcAddress(IntPtr libraryHandle, string procName);
        [DllImport("kernel32", SetLastError = true)]
        public static extern bool FreeLibrary(IntPtr libraryHandle);
        #endregion

        #region Fields (2) 

        /// <summary>
        /// Zero means no library is loaded. Each public method checks or sets this field, and
        /// Release resets it to zero.
        /// </summary>
        private IntPtr libraryHandle = IntPtr.Zero;
        /// <summary>
        /// Holds the address found by the last ResolveProcedure. InvokeNativeFunction always calls
        /// whatever is stored here, so resolving another name changes the target of later calls.
        /// </summary>
        private IntPtr procAddress = IntPtr.Zero;

        #endregion Fields 


        /// <summary>
        /// First deletes every file in the folder from resource string 8203, creating that folder
        /// if it is absent and skipping files that fail to delete. It then writes the embedded
        /// dllName to a new file and loads it. dllPath is assigned before the handle is checked, so
        /// the caller receives the path even when the method then throws.
        /// </summary>
        public void ExtractAndLoad(string dllName, ref string dllPath)
        {
            if (!Directory.Exists(AppConfig.BasePath + ResourceStrings2.GetResourceString(8203)))
                Directory.CreateDirectory(AppConfig.BasePath + ResourceStrings2.GetResourceString(8203));
            DirectoryInfo tmpFolder = new DirectoryInfo(AppConfig.BasePath + ResourceStrings2.GetResourceString(8203));
            FileInfo[] tmpFiles = tmpFolder.GetFiles();
            foreach (FileInfo fil in tmpFiles)
                try { fil.Delete(); }
                catch { /* 忽略在释放时所发生的任何异常 */ }
            // ExtractResourceFile returns only the generated file name, so the same BasePath and
            // resource string 9708 prefix it wrote under are added here.
            string tmpDllName = AppConfig.BasePath + ResourceStrings2.GetResourceString(9708) + ExtractResourceFile(dllName);
            libraryHandle = LoadLibrary(tmpDllName);
            dllPath = tmpDllName;
            if (libraryHandle == IntPtr.Zero)
                throw new Exception(ResourceStrings2.GetResourceString(41815) + tmpDllName + ResourceStrings2.GetResourceString(37090));
        }
        /// <summary>
        ///     根据指定的路径和文件名，在临时目录中释放出需要调用的Win32Dll文件.
        /// </summary>
        /// <param name="dllName">文件名</param>
        /// <returns></returns>
        private string ExtractResourceFile(string dllName)
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Stream myStream = null;
            
              
            try
            {
                // The resource is looked up as the assembly's simple name, then resource string
                // 37090, then dllName.
                myStream = myAssembly.GetManifestResourceStream(myAssembly.GetName().Name + ResourceStrings2.GetResourceString(37090) + dllName);
            }
            catch (Exception)
            {
            }
	    
            // The whole resource is read into one buffer whose size is the stream Length cast to
            // int.
            byte[] bytResources = new byte[(int)myStream.Length];
            int _ = myStream.Read(bytResources, 0, bytResources.Length);
            //创建一个临时文件
            Random ran = new Random();
            // The name joins the current time formatted by resource string 41830, a random number
            // from 100000 to 999999, and the suffix from resource string 4130. CreateNew below
            // throws if a file with that name already exists.
            string result = DateTime.Now.ToString(ResourceStrings2.GetResourceString(41830)) + ran.Next(100000, 999999) + ResourceStrings2.GetResourceString(4130);
            FileStream tmpZipResult = new FileStream(AppConfig.BasePath + ResourceStrings2.GetResourceString(9708) + result, FileMode.CreateNew);
            BinaryWriter sw = new BinaryWriter(tmpZipResult);
            tmpZipResult.Write(bytResources, 0, bytResources.Length);
            tmpZipResult.Close();
            sw.Close();
            myStream.Close();
            return result;
        }
        public void ResolveProcedure(string procName)
        {
            if (libraryHandle == IntPtr.Zero)
                throw new Exception(ResourceStrings2.GetResourceString(41851));
            // If the name is not exported, procAddress is left at zero rather than at the previous
            // address. A later InvokeNativeFunction then returns null instead of calling the old
            // function.
            procAddress = GetProcAddress(libraryHandle, procName);
            if (procAddress == IntPtr.Zero)
                throw new Exception(ResourceStrings2.GetResourceString(41815) + procName + ResourceStrings2.GetResourceString(41912));
        }
        /// <summary>
        ///     卸载DLL，删除该DLL资源.
        /// </summary>
        public void Release()
        {
            //卸载指定的DLL
            bool bln = FreeLibrary(libraryHandle);
            // Both fields are cleared whatever FreeLibrary returned, so the next ExtractAndLoad or
            // CallNative starts from an unloaded state.
            libraryHandle = IntPtr.Zero;
            procAddress = IntPtr.Zero;
            if (!Directory.Exists(AppConfig.BasePath + ResourceStrings2.GetResourceString(8203)))
                Directory.CreateDirectory(AppConfig.BasePath + ResourceStrings2.GetResourceString(8203));
            DirectoryInfo tmpFolder = new DirectoryInfo(AppConfig.BasePath + ResourceStrings2.GetResourceString(8203));
            FileInfo[] tmpFiles = tmpFolder.GetFiles();
            foreach (FileInfo fil in tmpFiles)
                try { fil.Delete(); }
                catch { /* 忽略在释放时所发生的任何异常 */ }
        }
        /// <summary>
        /// 动态调用方法
        /// </summary>
        /// <param name="para">参数</param>
        /// <param name="paraTypes">方法需要参数的类型</param>
        /// <param name="paraKinds">对应参数的输入输出类型</param>
        /// <param name="returnType">返回值类型</param>
        /// <returns></returns>
        public object InvokeNativeFunction(object[] para, Type[] paraTypes, HolderKind[] paraKinds, Type returnType)
        {
            // Every failure inside this block ends in the catch and returns null, including the
            // checks below, emit errors, Invoke exceptions and an unsupported pointer size. The
            // result is returned as its ToString text rather than the typed value. A void or null
            // result also yields null, because calling ToString on null throws into the catch.
            try
            {
                if (libraryHandle == IntPtr.Zero)
                    throw new Exception(ResourceStrings2.GetResourceString(41933));
                if (procAddress == IntPtr.Zero)
                {
                    throw new Exception(ResourceStrings2.GetResourceString(42000));
                }
                // Only para and paraKinds are compared. paraTypes fixes the emitted signature, so
                // a count that differs from para makes Invoke throw, which also gives null.
                if (para.Length != paraKinds.Length)
                    throw new Exception(ResourceStrings2.GetResourceString(42059));

                // Each call defines a new dynamic assembly, module and global method; nothing is
                // cached between calls.
                AssemblyName assemblyName = new AssemblyName();
                assemblyName.Name = ResourceStrings2.GetResourceString(37494);
                // Create a dynamic assembly in the current application domain,
                // and allow it to be executed.
                AssemblyBuilder newAssembly = AppDomain.CurrentDomain.DefineDynamicAssembly(assemblyName, AssemblyBuilderAccess.Run);
                // Create a dynamic module in the assembley.
                ModuleBuilder newModule = newAssembly.DefineDynamicModule(ResourceStrings2.GetResourceString(37513));
                // Define a global method on the module.				
                MethodBuilder pinvokeMethod = newModule.DefineGlobalMethod(ResourceStrings2.GetResourceString(37532), MethodAttributes.Public | MethodAttributes.Static, returnType, paraTypes);
                //Get ILGenerator.
                ILGenerator ilGenerator = pinvokeMethod.GetILGenerator();
                // Primary pushes argument i by value with ldarg, and Secondary pushes its address
                // with ldarga. Any other kind throws with a 1-based position, so index 2 is
                // reported as 3.
                for (int i = 0; i < para.Length; i++)
                {
                    switch (paraKinds[i])
                    {
                        case HolderKind.Primary: ilGenerator.Emit(OpCodes.Ldarg, i); break;
                        case HolderKind.Secondary: ilGenerator.Emit(OpCodes.Ldarga, i); break;
                        default: throw new Exception(ResourceStrings2.GetResourceString(42098) + (i + 1) + ResourceStrings2.GetResourceString(42105));
                    }
                }
                // The stored address is pushed as a constant of pointer width: a 4-byte process
                // uses Ldc_I4 with ToInt32, and an 8-byte process uses Ldc_I8 with ToInt64. calli
                // then takes that constant as its call target.
                switch (IntPtr.Size)
                {
                    case 4://32位操作系统
                        ilGenerator.Emit(OpCodes.Ldc_I4, procAddress.ToInt32());
                        break;
                    case 8://64位操作系统位操作系统x64
                        ilGenerator.Emit(OpCodes.Ldc_I8, procAddress.ToInt64());
                        break;
                    default:
                        throw new PlatformNotSupportedException();
                }
                // The stub calls with StdCall and the same returnType and paraTypes as its own
                // signature, so these must describe the native function exactly.
                ilGenerator.EmitCalli(OpCodes.Calli, CallingConvention.StdCall, returnType, paraTypes);
                ilGenerator.Emit(OpCodes.Ret);
                //Create the global functions of the module.
                newModule.CreateGlobalFunctions();
                //Obtain a MethodInfo object representing a method contained within the dynamic assembly.
                MethodInfo miCreatedMethod = newModule.GetMethod(ResourceStrings2.GetResourceString(37532));
                //调用PINVOKE对象的方法
                object outpara = miCreatedMethod.Invoke(null, para);
                string s = outpara.ToString();
                return s;
            }
            catch
            { return null; }
        }
        /// <summary>
        /// 动态调用DLL中的函数.
        /// </summary>
        /// <param name="dllName">DLL文件名</param>
        /// <param name="procName">函数名</param>
        /// <param name="para">参数</param>
        /// <param name="returnType">返回值类型</param>
        /// <param name="paraTypes">方法需要参数的类型</param>
        /// <param name="paraKinds">对应参数的输入输出类型</param>
        /// <returns></returns>
        public object CallNative(string dllName, string procName, object[] para, Type returnType, Type[] paraTypes, HolderKind[] paraKinds)
        {
            // dllName is loaded when no library is loaded yet; otherwise the library loaded
            // before (by ExtractAndLoad or an earlier call) is the one searched.
            if (libraryHandle == IntPtr.Zero)
                libraryHandle = LoadLibrary(dllName);
            // Exceptions from ResolveProcedure reach the caller, for example when LoadLibrary
            // returned zero or procName is not exported. Failures inside InvokeNativeFunction come
            // back as null.
            ResolveProcedure(procName);
            object outPara = InvokeNativeFunction(para, paraTypes, paraKinds, returnType);
            return outPara;
        }
    }
}
