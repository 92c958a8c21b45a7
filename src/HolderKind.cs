namespace App
{
    /// <summary>
    /// How NativeLibraryLoader2 passes an argument to a native export: by value or by reference.
    /// </summary>
    public enum HolderKind
    {
        Primary,
        Secondary
    }
}
