/*
 * Prints the file search result for the first argument, then stores the accounts folder and
 * entries in CNR and prints the avatar listing built from them.
 */
using System;
using System.IO;

namespace MultipleWeChat
{
    class Program
    {
        static void Main(String[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: App.exe <folder to search> <accounts folder> [entry ...]");
                return;
            }
            Console.WriteLine(Files.FindFile(new DirectoryInfo(args[0])));
            CNR.WECHAT_CUSTOMER_FOLER = args[1];
            for (int i = 2; i < args.Length; i++)
            {
                CNR.USER_GROUP.Add(args[i]);
            }
            Console.WriteLine(GetAvatar.getAvatar());
        }
    }
}
