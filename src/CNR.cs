using System;
using System.Collections;

namespace MultipleWeChat
{
    /// <summary>
    /// The accounts folder (no trailing backslash) and the configured accounts, each "folder[,name]".
    /// </summary>
    class CNR
    {
        public static ArrayList USER_GROUP = new ArrayList();
        public static String WECHAT_CUSTOMER_FOLER = "";
    }
}
