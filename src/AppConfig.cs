/*
 * Holds the program's shared settings as constants and static fields that any code can read or
 * change. Most text fields are filled when the type is first touched, by looking up a number
 * through ResourceStrings2.GetResourceString; some results then go through
 * ResourceStrings.ReadResourceByPath. C# runs these static initializers once, in the order
 * written, so a field may only use fields declared above it. If any lookup throws during that
 * step, every later access to AppConfig fails with a TypeInitializationException. Fields with no
 * initializer start as null or false until code assigns them.
 */
using System.Collections.Generic;

namespace App
{
    class AppConfig
    {
       /// <summary>
       /// Constants are copied into the calling code when it is compiled, so changing one of these
       /// values means rebuilding every assembly that uses it; the static fields below are read at
       /// run time instead.
       /// </summary>
       public const string ShopUrl = "http://shop.example";
        public const string CipherKey1 = "KEY_PLACEHOLDER1";
        public const string CipherKey2 = "KEY_PLACEHOLDER2";
        public static bool Flag01 = false;
        /// <summary>
        /// Two-step lookup: the resource number gives a path string, and ReadResourceByPath reads
        /// the text found at that path. If either call fails here, the whole class fails to
        /// initialize.
        /// </summary>
        public static string Text01 = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(44740));
        public const string CardUrl = "http://www.vendor.example/huodong/card.aspx";


        public const string Hash01 = "HASH_PLACEHOLDER_01";
        public const string Hash02 = "HASH_PLACEHOLDER_02";
        public const string Hash03 = "HASH_PLACEHOLDER_03";
        public const string Hash04 = "HASH_PLACEHOLDER_04";
        public const string Hash05 = "HASH_PLACEHOLDER_05";
        public const string Hash06 = "HASH_PLACEHOLDER_06";
        public const string Hash07 = "HASH_PLACEHOLDER_07";
        public const string Hash08 = "HASH_PLACEHOLDER_07";
        public const string Hash09 = "HASH_PLACEHOLDER_09";
        public const string Hash10 = "HASH_PLACEHOLDER_10";
        public const string Hash11 = "HASH_PLACEHOLDER_11";
        public const string Hash12 = "HASH_PLACEHOLDER_12";

        /// <summary>
        /// Each of these fields is resolved once, at type initialization, and keeps that string
        /// unless code assigns a new one; a later change to the resource does not reach them.
        /// </summary>
        public static string Text02 = ResourceStrings2.GetResourceString(44757);
        public static string Text03 = ResourceStrings2.GetResourceString(42730);
        public static string Text04 = ResourceStrings2.GetResourceString(12765);
        public static string Text05 = ResourceStrings.ReadResourceByPath(ResourceStrings2.GetResourceString(13183));
        public static string Text06 = ResourceStrings2.GetResourceString(44768);
        public static string Text07 = ResourceStrings2.GetResourceString(44843);

        public static string Text08 = ResourceStrings2.GetResourceString(44920);
        public static string Text09 = ResourceStrings2.GetResourceString(44997);
        public static string Text10 = ResourceStrings2.GetResourceString(45084);
        public static string Text11 = ResourceStrings2.GetResourceString(45177);
        
        public static string Text12 = "";
        public static string Text13 = ResourceStrings2.GetResourceString(45258);
        public static string Text14 = ResourceStrings2.GetResourceString(45341);
        public static string Text15 = ResourceStrings2.GetResourceString(45341);


        public const string DesKey = "YOUR_KEY";


        /// <summary>
        /// Computed once from the startup path and a resource string, both passed to
        /// StringConcatenator.Call; assigning BasePath later does not change this value, because it
        /// is not recomputed.
        /// </summary>
        public static string CombinedPath = StringConcatenator.Call(StartupPathReader.Invoke(), ResourceStrings2.GetResourceString(45364));

        public const string Hash13 = "HASH_PLACEHOLDER_13";
        public static string Text16 = ResourceStrings2.GetResourceString(45377);
        /// <summary>
        /// Shared mutable map for the whole process, starting empty. It uses the default
        /// case-sensitive string comparison, and reading a missing key through the indexer throws
        /// KeyNotFoundException, so callers should use TryGetValue or ContainsKey.
        /// </summary>
        public static Dictionary<string, bool> FlagTable = new Dictionary<string, bool>();
        public static string Text17 = ResourceStrings2.GetResourceString(45462);
        /// <summary>
        /// Reads the startup path a second time, on its own, so it does not depend on CombinedPath.
        /// </summary>
        public static string BasePath = StartupPathReader.Invoke();
        public static string Text18 = ResourceStrings2.GetResourceString(45529);
        public static string Text19 = ResourceStrings2.GetResourceString(45564);
        public static string Text20 = ResourceStrings2.GetResourceString(45599);
        public static string Text21 = "";

        public static bool Flag02 = true;
        /// <summary>
        /// Width and height resolution are kept separately so that each axis can be changed on its
        /// own; both start at 96.
        /// </summary>
        public static double PageWidthDpi = 96;
        public static double PageHeightDpi = 96; 
        public static double PageWidth = 800;
        public static double PageHeight = 600;
        public static bool Flag03 = false;
        public static string Text22 = ResourceStrings2.GetResourceString(45616);
        
        public static string Text23 = ResourceStrings2.GetResourceString(45657);
        public static string Text24 = ResourceStrings2.GetResourceString(45720);
        public static string Text25 = ResourceStrings2.GetResourceString(45783);
        public static string Text26 = ResourceStrings2.GetResourceString(45846);
        public static string BaseFolder = ResourceStrings2.GetResourceString(45909);
        public static string DataFolder = ResourceStrings2.GetResourceString(45942);
        public static string LogFolder = ResourceStrings2.GetResourceString(45955);
        public static string ProgramFolder = ResourceStrings2.GetResourceString(45986);
        public static string ProcessName = ResourceStrings2.GetResourceString(45997);
        public static string Text27 = ResourceStrings2.GetResourceString(46036);
        public static string Text28 = ResourceStrings2.GetResourceString(46077);
        public static string Text29 = ResourceStrings2.GetResourceString(46118);
        public static string Text30 = ResourceStrings2.GetResourceString(46169);
        public static string Text31 = ResourceStrings2.GetResourceString(46204);
        public static bool Flag04 = false;
        public static bool Flag05 = true;
        public static bool Flag06 = false; 
        public static bool Flag07 = false;
        public static bool Flag08 = false;
        public static bool Flag09 = true;
        public static bool Flag10 = true;

        public static bool Flag11 = false;
        public static bool Flag12 = true;
        public static bool Flag13 = false;
        public static bool Flag14 = true;
        public static bool Flag15 = true;
        /// <summary>
        /// NoIndex is -1, a value that no zero-based index can take.
        /// </summary>
        public static int MaxPages = 1000; 
        public static int NoIndex = -1;
        public static string Text32 = "";

        /// <summary>
        /// These fields have no initializer, so they hold null until code assigns them; read them
        /// only after that, or check for null first.
        /// </summary>
        public static string DatabaseFileName;
        public static string SettingsFile;

        public static string PurchaseUrl = "http://localhost/";
        public static string PurchaseUrlFormat = "http://localhost/{0}";
        public static string WebsiteUrl = "http://localhost/";
        public static string SupportUrl = "http://localhost/";
        public static string RegisterUrl = "http://localhost/";
        public static string RegisterUrlSuffix = "";
        public static string StatisticsUrl = "http://localhost/";
        public static string UpdateCheckUrl = "http://localhost/";
        public static string DownloadUrl = "http://localhost/";
        public static string ServerUrl = "http://localhost/";

        /// <summary>
        /// The only license field taken from a resource; the key and both flags start empty or
        /// false.
        /// </summary>
        public static string LicenseState = ResourceStrings2.GetResourceString(17435);
        public static string LicenseKey = "";
        public static bool IsActivated = false;
        public static bool IsRegistered = false;

        public static string Edition = "";
        public static string EditionName;
        public static string SoftName;
        public static string SoftVersion = typeof(AppConfig).Assembly.GetName().Version.ToString();
        public static string MachineCode;
        public static string RegisterCode;
        public static string Channel;
        public static string UserName;
        public static string ConfigCode;
        public static string ConfigFileText;

        public static string ProductCode;
        public static string DataCode;
        public static string CacheCode;
        public static string UpdateCode;
        public static string ClientVersion;
        public static string MachineSuffix;
        public static string ActivationKey;
        public static string KeySaltPrimary;
        public static string KeySaltSecondary;
        public static string FirstSalt;
        public static string SecondSalt;
        public static string ThirdSalt;

        public static string ResourceText1;
        public static string ResourceText2;
        public static string ResourceText3;
        public static string ResourceText4;
        public static string ResourceText5;
        public static string ResourceText6;

        /// <summary>
        /// All of the flags from here down start as false and are plain static fields, so they are
        /// shared by every part of the program.
        /// </summary>
        public static bool UseLanguageFile = false;
        public static bool HideDialog = false;
        public static bool isLoginAdmin = false;
        public static bool IsInitialized = false;
        public static bool IsStartingUp = false;
        public static bool DefaultInitialize = false;
        public static bool FirstOptionEnabled = false;
        public static bool SecondOptionEnabled = false;
        public static bool KeepOpen = false;
        public static bool IsAdvancedMode = false;
        public static bool ShowSupportInfo = false;
        public static bool UseActivationView = false;
        public static bool SuffixMode = false;
        public static bool UseLocalLicense = false;

        public static bool Option1 = false;
        public static bool Option2 = false;
        public static bool Option3 = false;
        public static bool Option4 = false;
        public static bool Option5 = false;
        public static bool Option6 = false;
        public static bool Option7 = false;
        public static bool Option8 = false;
        public static bool Option9 = false;
        public static bool Option10 = false;
    }
}
