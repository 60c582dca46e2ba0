/*
 * Searches a directory tree depth-first for a file named wechat.exe, ignoring case, and returns
 * its full path or an empty string.
 */
using System;
using System.IO;

namespace MultipleWeChat
{
    public class Files
    {
        public static String FindFile(DirectoryInfo di)
        {
            FileInfo[] fi = null;
            try
            {
                fi = di.GetFiles();
            }
            catch
            {
                // An unlistable directory counts as not found, so the parent's loop tries the next
                // sibling.
                return "";
            }
            for (int i = 0; i < fi.Length; i++)
            {
                if (fi[i].Name.ToLower().Equals("wechat.exe"))
                {
                    return fi[i].FullName;
                }
            }
            DirectoryInfo[] subfolders = di.GetDirectories();
            for (int i = 0; i < subfolders.Length; i++)
            {
                String found = FindFile(subfolders[i]);
                // The first match in listing order ends the search.
                if (found != "")
                    return found;
            }
            return "";
        }


    }
}
