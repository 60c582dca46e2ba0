using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace MultipleWeChat
{
    class GetAvatar
    {
        public static String getAvatar()
        {
            try
            {
                // The account root ends in a backslash, so each account folder name is appended
                // straight onto it.
                DirectoryInfo info = new DirectoryInfo(configpath);
                if (!info.Exists)
                    return "";
                String rvalue = "";
                for (int i = 0; i < CNR.USER_GROUP.Count; i++)
                {
                    String str = "";
                    // Only the text before the first comma of each group entry is used, as the
                    // account folder name.
                    // A missing or unreadable info file gives an empty avatar part, as a file with no URL does.
                    try
                    {
                        StreamReader sr = new StreamReader(configpath + CNR.USER_GROUP[i].ToString().Split(',')[0] + "\\config\\AccInfo.dat", Encoding.UTF8);
                        String line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            str += line;
                        }
                        sr.Close();
                        sr.Dispose();
                    }
                    catch
                    {
                    }
                    Regex regex = new Regex(@"((https|http|ftp|rtsp|mms)?:\/\/)[a-zA-Z0-9./_]+/[0-9]{1,3}");
                    Match m = regex.Match(str);
                    // Each record is "avatar,folder|", so two accounts give "a1,f1|a2,f2|"; with
                    // no URL match the avatar part is empty.
                    rvalue = rvalue + m.Value.Replace("http://wx.qlogo.cn/mmhead/ver_1/", "").Replace("/132", "").Replace("/0", "") + "," + CNR.USER_GROUP[i].ToString().Split(',')[0] + "|";
                }

                return rvalue;
            }
            catch
            {
                return "";
            }
        }

        private static String configpath = CNR.WECHAT_CUSTOMER_FOLER + @"\";   
    }
}
