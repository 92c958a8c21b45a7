/*
 * Looks up strings in the WPF application's resources by enum name, by numeric or plain key, or by
 * integer id, and returns an empty string whenever a lookup or cast fails. Numeric keys and ids
 * are looked up under prefixes obtained from ResourceStrings2.GetResourceString. LoadSettings
 * swaps the merged dictionary at index 1 and then refreshes six AppConfig text values, so later
 * lookups read the new dictionary.
 */
using System;
using System.Windows;

using LuckDrawMarket;

namespace App
{
    public static class ResourceStrings
    {
        public static string ReadResource(emResName name)
        {
            try
            {
                // FindResource throws when the key is missing, and the cast throws on a non-string
                // resource; both end in the catch.
                string result = (string)Application.Current.FindResource(name.ToString());
                return result;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string ReadResourceByPath(string key)
        {
            bool flag;
            try
            {
                // The parse only tests the key: "42" sets flag and is looked up with a prefix,
                // while "Title" fails to parse and is looked up as given.
                int num = Convert.ToInt32(key);
                flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }
            if (flag)
            {
                try
                {
                    string result = (string)Application.Current.FindResource(ResourceStrings2.GetResourceString(18482) + key);
                    return result;
                }
                catch (Exception)
                {
                    return "";
                }
            }
            try
            {
                string result = (string)Application.Current.FindResource(key);
                return result;
            }
            catch
            {
                return "";
            }
        }

        public static string ReadResourceById(int id)
        {
            try
            {
                string result = (string)Application.Current.FindResource(ResourceStrings2.GetResourceString(12302) + id.ToString());
                return result;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static void LoadSettings()
        {
            // Removing and reinserting at index 1 needs at least two merged dictionaries; with
            // fewer, RemoveAt throws.
            Application.Current.Resources.MergedDictionaries.RemoveAt(1);
            ResourceDictionary value = new ResourceDictionary();
            value.Source = new Uri(ResourceStrings2.GetResourceString(18491), UriKind.RelativeOrAbsolute);
            Application.Current.Resources.MergedDictionaries.Insert(1, value);
            AppConfig.ResourceText1 = ResourceStrings2.GetResourceString(18574);
            AppConfig.ResourceText2 = ResourceStrings2.GetResourceString(18623);
            AppConfig.ResourceText3 = ResourceStrings2.GetResourceString(18704);
            AppConfig.ResourceText4 = ResourceStrings2.GetResourceString(18785);
            AppConfig.ResourceText5 = ResourceStrings2.GetResourceString(18866);
            AppConfig.ResourceText6 = ResourceStrings2.GetResourceString(18947);
        }
    }
}
