/*
 * Exposes bitmap images stored in the assembly's resources as static read-only properties, each
 * fetched by a fixed string key through one shared, lazily built ResourceManager. Every bitmap
 * property reads the ResourceManager property, which creates the manager on first use and caches
 * it in a static field. It then asks the manager for the object under its key, using the culture
 * held in a second static field, and casts the result to Bitmap. Setting Culture changes that
 * shared field, so it affects every later image read across the program. No call order is
 * required, because the first property read of any kind triggers the manager's creation.
 */
namespace App
{
    
    
    /// <summary>
    /// Only static members are used, so instances carry no state; the debugger attribute marks
    /// these members as non-user code, so with Just My Code enabled stepping passes over the
    /// property bodies instead of stopping inside them.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ImageResources {
        
        /// <summary>
        /// Stays null until the first read of ResourceManager; from then on it holds the single
        /// manager that every bitmap lookup reuses.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null by default, and while null, GetObject resolves against the calling thread's
        /// CurrentUICulture, so lookups follow the UI culture of whichever thread reads a property.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Empty on purpose in effect: there is no instance data to set up, and every member below
        /// is static.
        /// </summary>
        internal ImageResources() {
        }
        
        /// <summary>
        /// Hidden from IntelliSense under the Advanced setting, but still callable, for code that
        /// needs raw access to the manager, for example to call GetString or GetStream with keys
        /// that have no property here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // A plain reference test with no lock: if two threads make the first read at once,
                // both may build a manager, and the field keeps whichever assignment lands last;
                // the two are built from the same arguments.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manager looks for a manifest resource named after this base name plus
                    // ".resources" in this class's assembly, and in satellite assemblies for
                    // culture-specific versions; if none exists, construction still succeeds and
                    // the first GetObject throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager e = new global::System.Resources.ResourceManager("未命名2", typeof(ImageResources).Assembly);
                    // Stored only after the constructor returns, so the field never holds a
                    // half-built manager.
                    resourceMan = e;
                }
                // Every later read returns this same cached instance without touching the null
                // branch.
                return resourceMan;
            }
        }
        
        /// <summary>
        /// The culture used by every bitmap property below, shared program-wide through the static
        /// field.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns null until some caller assigns a culture.
                return resourceCulture;
            }
            set {
                    // Assigning null restores the CurrentUICulture behaviour; assigning a culture
                    // with no matching satellite resources makes lookups fall back through its
                    // parent cultures to the neutral resources.
                    resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap alipay {
            get {
                    // The pattern every bitmap property repeats: GetObject returns the stored
                    // object for the key, or null if no culture in the fallback chain has that
                    // key, and casting null yields null rather than throwing, so callers must
                    // handle a missing image; an entry of some other type makes the cast throw
                    // InvalidCastException.
                    object e = ResourceManager.GetObject("alipay", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap btn1 {
            get {
                    // ResourceManager.IgnoreCase is false unless changed, so this key, like every
                    // key here, must match the entry name's letter case exactly.
                    object e = ResourceManager.GetObject("btn1", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap Glyph1 {
            get {
                    // The key "c1" differs from the property name Glyph1, so renaming the property
                    // leaves the lookup unchanged, while renaming the entry in the resource file
                    // requires editing this string.
                    object e = ResourceManager.GetObject("c1", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap Glyph2 {
            get {
                    // Same split as Glyph1: property Glyph2 reads the entry keyed "c2".
                    object e = ResourceManager.GetObject("c2", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        /// <summary>
        /// closecha1, closecha2 and closecha3 are three separate keys; the trailing digit is part
        /// of each literal, not an index, so no property builds its key from a number.
        /// </summary>
        internal static global::System.Drawing.Bitmap closecha1 {
            get {
                    object e = ResourceManager.GetObject("closecha1", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap closecha2 {
            get {
                    object e = ResourceManager.GetObject("closecha2", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap closecha3 {
            get {
                    object e = ResourceManager.GetObject("closecha3", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        /// <summary>
        /// The closemax and closemin series follow the same one-key-per-property rule; adding a
        /// fourth image to any series needs both a new resource entry and a new property.
        /// </summary>
        internal static global::System.Drawing.Bitmap closemax1 {
            get {
                    object e = ResourceManager.GetObject("closemax1", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap closemax2 {
            get {
                    object e = ResourceManager.GetObject("closemax2", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap closemax3 {
            get {
                    object e = ResourceManager.GetObject("closemax3", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap closemin1 {
            get {
                    object e = ResourceManager.GetObject("closemin1", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap closemin2 {
            get {
                    object e = ResourceManager.GetObject("closemin2", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap closemin3 {
            get {
                    object e = ResourceManager.GetObject("closemin3", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        /// <summary>
        /// cus and cus1 are distinct entries; a missing cus1 does not fall back to cus, because
        /// fallback runs over cultures, not over similar key names.
        /// </summary>
        internal static global::System.Drawing.Bitmap cus {
            get {
                    object e = ResourceManager.GetObject("cus", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap cus1 {
            get {
                    object e = ResourceManager.GetObject("cus1", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap cxlogo {
            get {
                    object e = ResourceManager.GetObject("cxlogo", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        /// <summary>
        /// end is an ordinary identifier in C#, not a keyword, so this property needs no @ prefix.
        /// </summary>
        internal static global::System.Drawing.Bitmap end {
            get {
                    object e = ResourceManager.GetObject("end", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap exit1 {
            get {
                    object e = ResourceManager.GetObject("exit1", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap exit2 {
            get {
                    object e = ResourceManager.GetObject("exit2", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap headset {
            get {
                    object e = ResourceManager.GetObject("headset", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap headset2 {
            get {
                    object e = ResourceManager.GetObject("headset2", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap jset {
            get {
                    object e = ResourceManager.GetObject("jset", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap jset2 {
            get {
                    object e = ResourceManager.GetObject("jset2", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        /// <summary>
        /// Each read calls GetObject again and nothing in this class keeps the returned Bitmap, so
        /// a caller that wants to reuse one image object must hold the reference itself.
        /// </summary>
        internal static global::System.Drawing.Bitmap login {
            get {
                    object e = ResourceManager.GetObject("login", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap mail {
            get {
                    object e = ResourceManager.GetObject("mail", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap mainfTopright {
            get {
                    object e = ResourceManager.GetObject("mainfTopright", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap mode1 {
            get {
                    object e = ResourceManager.GetObject("mode1", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap mode2 {
            get {
                    object e = ResourceManager.GetObject("mode2", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap mode3 {
            get {
                    object e = ResourceManager.GetObject("mode3", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap mode4 {
            get {
                    object e = ResourceManager.GetObject("mode4", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap mode5 {
            get {
                    object e = ResourceManager.GetObject("mode5", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap nohead {
            get {
                    object e = ResourceManager.GetObject("nohead", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap nopic {
            get {
                    object e = ResourceManager.GetObject("nopic", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap picset {
            get {
                    object e = ResourceManager.GetObject("picset", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap qq {
            get {
                    object e = ResourceManager.GetObject("qq", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap qq1 {
            get {
                    object e = ResourceManager.GetObject("qq1", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap qqico {
            get {
                    object e = ResourceManager.GetObject("qqico", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap rateset {
            get {
                    object e = ResourceManager.GetObject("rateset", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap rateset1 {
            get {
                    object e = ResourceManager.GetObject("rateset1", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        /// <summary>
        /// secbg, secbg2 and secbg3 are three independent keys; the first has no digit, so its key
        /// is "secbg", not "secbg1".
        /// </summary>
        internal static global::System.Drawing.Bitmap secbg {
            get {
                    object e = ResourceManager.GetObject("secbg", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap secbg2 {
            get {
                    object e = ResourceManager.GetObject("secbg2", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap secbg3 {
            get {
                    object e = ResourceManager.GetObject("secbg3", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap setcenter {
            get {
                    object e = ResourceManager.GetObject("setcenter", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap setcenter1 {
            get {
                    object e = ResourceManager.GetObject("setcenter1", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap styleset {
            get {
                    object e = ResourceManager.GetObject("styleset", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap styleset2 {
            get {
                    object e = ResourceManager.GetObject("styleset2", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap tan {
            get {
                    object e = ResourceManager.GetObject("tan", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap taobao {
            get {
                    object e = ResourceManager.GetObject("taobao", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap Variant1 {
            get {
                    // Like the Glyph properties, the name and key differ: Variant1 reads the entry
                    // keyed "v1".
                    object e = ResourceManager.GetObject("v1", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap Variant2 {
            get {
                    // Variant2 reads the entry keyed "v2"; changing either key in the resource
                    // file means changing the matching literal here.
                    object e = ResourceManager.GetObject("v2", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap web {
            get {
                    object e = ResourceManager.GetObject("web", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap welset {
            get {
                    object e = ResourceManager.GetObject("welset", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap welset2 {
            get {
                    object e = ResourceManager.GetObject("welset2", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        internal static global::System.Drawing.Bitmap winpic {
            get {
                    object e = ResourceManager.GetObject("winpic", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
        
        /// <summary>
        /// The last lookup; as with the others, a missing resource file throws on this call, while
        /// a file that exists but lacks this one key returns null.
        /// </summary>
        internal static global::System.Drawing.Bitmap wwico {
            get {
                    object e = ResourceManager.GetObject("wwico", resourceCulture);
                    return (global::System.Drawing.Bitmap)(e);
            }
        }
    }
}
