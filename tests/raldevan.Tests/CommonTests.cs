using System;
using System.IO;
using Common;
using Common.Interface;
using Common.MdTree;
using Common.Settings;
using Xunit;

namespace raldevan.Tests
{
    public class CommonTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own temporary folder,
        /// and Dispose removes it with its contents.
        /// </summary>
        readonly string dir = Directory.CreateTempSubdirectory("common").FullName;

        public void Dispose() => Directory.Delete(dir, true);

        string Write(string name, string xml)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, xml);
            return path;
        }

        [Fact]
        public void SettingsWriteReadAndMissingKey()
        {
            string path = Write("cfg.xml", "<Settings><Tips>yes</Tips></Settings>");
            // The value is written with surrounding spaces through one instance and read through a
            // fresh one, so the check covers both the write reaching the file and the trimmed
            // value.
            new Settings(path).SetValueByKey("Tips", " no ");

            var settings = new Settings(path);
            Assert.Equal("no", settings.GetValueByKey("Tips"));
            // An absent key throws a plain Exception with this message. A missing file already
            // fails in the constructor.
            Assert.Equal("Error Reading Value", Assert.Throws<Exception>(() => settings.GetValueByKey("Missing")).Message);
            Assert.Throws<Exception>(() => new Settings(Path.Combine(dir, "none.xml")));
        }

        [Fact]
        public void RecentFilesKeepsNewestFirstWithoutRepeats()
        {
            string slots = "";
            // There are 36 empty slot elements, file0 to file35, next to the recent_files_last
            // counter.
            for (int i = 0; i < 36; i++) slots += $"<file{i}/>";
            string path = Write("rcd.xml", $"<Settings><recent_files_last>0</recent_files_last>{slots}</Settings>");

            var recent = new RecentFiles(path);
            recent.InsertRecentFile(@"C:\a.eg");
            recent.InsertRecentFile(@"C:\b.eg");
            // Inserting a.eg again doesn't add a second entry, so the list after b's removal is a
            // then c.
            recent.InsertRecentFile(@"C:\a.eg");
            recent.DeleteRecentFile(@"C:\b.eg");
            recent.InsertRecentFile(@"C:\c.eg");

            var reread = new RecentFiles(path);
            reread.ReadRecentFilesList();
            Assert.Equal(new[] { @"C:\a.eg", @"C:\c.eg" }, reread.RecentFilesList); // oldest first: the caller walks it backwards

            // 40 inserts into 36 slots drop the four oldest, f0 to f3, so the oldest kept is f4
            // (40 - 36 = 4).
            for (int i = 0; i < 40; i++) reread.InsertRecentFile($"f{i}");
            reread.ReadRecentFilesList();
            Assert.Equal(36, reread.RecentFilesList.Count);
            Assert.Equal("f4", reread.RecentFilesList[0]);
        }

        [Fact]
        public void RecentFilesCopiesTheDefaultFileWhenMissing()
        {
            string path = Path.Combine(dir, "new.xml");
            string template = Path.Combine(Environment.CurrentDirectory, "Settings", "recentFiles.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(template));
            File.WriteAllText(template, "<Settings><recent_files_last>0</recent_files_last><file0/></Settings>");
            try
            {
                new RecentFiles(path).InsertRecentFile("x.eg");
                Assert.Contains("x.eg", File.ReadAllText(path));
            }
            finally
            {
                File.Delete(template);
            }
        }

        [Fact]
        public void CrypterDigestsAndMachineInfoRoundTrip()
        {
            // This is the known MD5 of "abc", as upper-case hex with no separators.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Crypter.MD5OfStringUTF8("abc"));
            Assert.Equal(Crypter.MD5OfStringUTF8("abc"), Crypter.MD5OfFile(Write("abc.txt", "abc")));

            // The trailing space is trimmed, and each character of the first part becomes its hex
            // code, joined by '-' ('A' = 41, 'B' = 42). The dot in the second part survives
            // parsing.
            string info = Crypter.GenUserMachineInfo("AB ", "disk.1");
            Assert.Equal("41-42.disk.1", info);
            Crypter.ParseUserMachineInfo(info, out string mb, out string hd);
            Assert.Equal("AB", mb);
            Assert.Equal("disk.1", hd);

            // The result is the decimal codes run together: 'A' = 65, 'B' = 66.
            Assert.Equal("6566", Crypter.String2Int4SN("AB"));
            // A non-ASCII character also survives the round trip.
            Assert.Equal("中A", Crypter.Int2String(Crypter.String2Int("中A")));
        }

        class Element : IElement
        {
            public Guid Id { get; } = Guid.NewGuid();
            public string Name { get; set; }
        }

        [Fact]
        public void TreeAddChildLinksSiblingsInOrder()
        {
            var tree = new Tree(new Element { Name = "root" });
            var a = new TreeNode(new Element { Name = "a" });
            var b = new TreeNode(new Element { Name = "b" });
            tree.AddChild(tree.Root, a);
            tree.AddChild(tree.Root, b);

            Assert.Equal(new[] { a, b }, tree.Root.Children);
            Assert.Same(tree.Root, b.Parent);
            // LastSib is the sibling added just before, not the last child.
            Assert.Same(a, b.LastSib);
            Assert.True(tree.Root.IsRoot && !a.IsRoot && a.IsLeaf);
        }
    }
}
