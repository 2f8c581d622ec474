using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using UltimateFramework.Utility;
using Xunit;

namespace GameClient.Tests
{
    public class HelperTests
    {
        private readonly string mRoot = Path.Combine(Path.GetTempPath(), "helpers-" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void Php3DesDecryptsWhatItEncryptsAndABadKeyGivesEmptyText()
        {
            Php3Des des = new Php3Des { Key3DES = "k3DesKeyForHall0123456xy", IV3DES = "iv2Hall8" };
            string secret = des.Encrypt3DES("secret1");
            Assert.Equal(12, secret.Length);
            Assert.Equal("secret1", des.Decrypt3DES(secret));
            Assert.Equal("", new Php3Des { Key3DES = "short", IV3DES = "iv2Hall8" }.Encrypt3DES("secret1"));
            Assert.Equal("", des.Decrypt3DES("not base64!"));
        }

        [Fact]
        public void DeserializeReadsBase64OfPhpSerialisedText()
        {
            string php = "s:6:\"游戏\";";
            Assert.Equal("游戏", CommonFunction.Deserialize<string>(Convert.ToBase64String(Encoding.UTF8.GetBytes(php))));
            Assert.Throws<FormatException>(() => CommonFunction.Deserialize<string>("%%%"));
        }

        [Fact]
        public void CopyFolderRecreatesTheWholeTree()
        {
            Directory.CreateDirectory(Path.Combine(mRoot, "src", "ui"));
            File.WriteAllText(Path.Combine(mRoot, "src", "setting.config"), "a");
            File.WriteAllText(Path.Combine(mRoot, "src", "ui", "btn.png"), "b");

            CommonFunction.CopyFolder(Path.Combine(mRoot, "src"), Path.Combine(mRoot, "dest"));

            Assert.Equal("a", File.ReadAllText(Path.Combine(mRoot, "dest", "setting.config")));
            Assert.Equal("b", File.ReadAllText(Path.Combine(mRoot, "dest", "ui", "btn.png")));
        }

        [Fact]
        public void ZippedFolderUnpacksWholeAndUnZipFileKeepsTheArchiveFoldersThenDeletesIt()
        {
            Directory.CreateDirectory(Path.Combine(mRoot, "pack"));
            File.WriteAllText(Path.Combine(mRoot, "pack", "command.config"), "<Translate />");
            string zip = Path.Combine(mRoot, "pack.zip");
            ZipFloClass.ZipFile(mRoot + "\\pack", zip);

            UnZipFloClass.unzip(zip, Path.Combine(mRoot, "out"));
            string unpacked = Assert.Single(Directory.GetFiles(Path.Combine(mRoot, "out"), "*", SearchOption.AllDirectories));
            Assert.Equal("<Translate />", File.ReadAllText(unpacked));
            Assert.True(File.Exists(zip));

            // A folder, a folder inside it, then a file at the top of the archive.
            using (ZipOutputStream layered = new ZipOutputStream(File.Create(zip)))
            {
                foreach (string entry in new[] { "ui/btn.png", "ui/deep/press.png", "setting.config" })
                {
                    layered.PutNextEntry(new ZipEntry(entry));
                    layered.Write(Encoding.ASCII.GetBytes(entry), 0, entry.Length);
                }
            }
            Directory.CreateDirectory(Path.Combine(mRoot, "game"));
            Assert.Equal("setting.config", UnZipFloClass.unZipFile(zip, Path.Combine(mRoot, "game")));
            Assert.Equal("ui/btn.png", File.ReadAllText(Path.Combine(mRoot, "game", "ui", "btn.png")));
            Assert.Equal("ui/deep/press.png", File.ReadAllText(Path.Combine(mRoot, "game", "ui", "deep", "press.png")));
            Assert.Equal("setting.config", File.ReadAllText(Path.Combine(mRoot, "game", "setting.config")));
            Assert.False(File.Exists(zip));
            Assert.StartsWith("1; ", UnZipFloClass.unZipFile(zip, Path.Combine(mRoot, "game")));
        }
    }
}
