/*
 * Tests Files.FindFile and GetAvatar.getAvatar on folders built under the temp directory; the
 * avatar test reaches getAvatar only through the static CNR fields, adding entries between calls.
 */
using System;
using System.IO;
using Xunit;

namespace MultipleWeChat
{
    public class Tests
    {
        static String NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        /// <summary>
        /// File.WriteAllText needs the folder to exist, so parent folders are created first.
        /// </summary>
        static void Write(String path, String text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        [Fact]
        public void FindFileTakesOwnFileFirstWithoutCase()
        {
            String root = NewFolder();
            Write(Path.Combine(root, "a", "wechat.exe"), "");
            // A start folder that does not exist yields an empty string, even though its parent
            // holds a match.
            Assert.Equal("", Files.FindFile(new DirectoryInfo(Path.Combine(root, "a", "b"))));
            Write(Path.Combine(root, "WeChat.EXE"), "");
            // With matches in root and in root/a, the start folder's own file wins.
            Assert.Equal(Path.Combine(root, "WeChat.EXE"), Files.FindFile(new DirectoryInfo(root)));
            Assert.Equal(Path.Combine(root, "a", "wechat.exe"), Files.FindFile(new DirectoryInfo(Path.Combine(root, "a"))));
            Directory.CreateDirectory(Path.Combine(root, "c"));
            Assert.Equal("", Files.FindFile(new DirectoryInfo(Path.Combine(root, "c"))));
        }

        [Fact]
        public void GetAvatarListsAccountsAndFailsWithEmpty()
        {
            // GetAvatar keeps the first accounts folder it sees, so every case runs on this one.
            String root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            CNR.WECHAT_CUSTOMER_FOLER = root;
            CNR.USER_GROUP.Add("wxid_a,Alice");
            Assert.Equal("", GetAvatar.getAvatar());
            String url = "x\nhttp://wx.qlogo.cn/mmhead/ver_1/";
            Write(Path.Combine(root, "wxid_a", "config", "AccInfo.dat"), url + "a1/132");
            Write(Path.Combine(root, "wxid_b", "config", "AccInfo.dat"), url + "b2/0");
            Write(Path.Combine(root, "wxid_c", "config", "AccInfo.dat"), "no url");
            CNR.USER_GROUP.Add("wxid_b");
            CNR.USER_GROUP.Add("wxid_c,Carol");
            // Each entry gives "id,folder|": the id is the URL segment after ver_1/, empty when no
            // URL is found, and any name after the comma is dropped.
            Assert.Equal("a1,wxid_a|b2,wxid_b|,wxid_c|", GetAvatar.getAvatar());
            CNR.USER_GROUP.Insert(1, "wxid_d");
            // Output follows list order, so the folderless wxid_d appears second with an empty id.
            Assert.Equal("a1,wxid_a|,wxid_d|b2,wxid_b|,wxid_c|", GetAvatar.getAvatar());
        }
    }
}
