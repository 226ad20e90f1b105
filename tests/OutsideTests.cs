using Language.BaiduApiBLL;
using NormalHelper.Dto;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using TranslateService;
using VersionUpdate.Dto;
using VersionUpdateServer;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The library calls to outside hosts, pointed at stand-ins on 127.0.0.1.
    /// </summary>
    public class OutsideTests
    {
        static string TempFold()
        {
            string path = Path.Combine(Path.GetTempPath(), "welretia_" + Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            return path;
        }

        [Fact]
        public void UpdateClientListsVersionsAndDownloadsPartOfAFile()
        {
            string root = TempFold();
            // Text order would put 1.10 before 1.9, so the expected list checks that versions are
            // compared as numbers.
            Directory.CreateDirectory(Path.Combine(root, "Demo", "1.10", "files"));
            Directory.CreateDirectory(Path.Combine(root, "Demo", "1.9", "files", "sub"));
            File.WriteAllBytes(Path.Combine(root, "Demo", "1.9", "files", "sub", "a.bin"), new byte[] { 0, 1, 2, 3, 4, 5, 6, 7 });
            VersionUpdateHelper helper = VersionUpdateHelper.Instance;
            using (UpdateServer server = new UpdateServer(root, "127.0.0.1", 0))
            {
                server.Start();
                // Set after Start, because port 0 gets its real number only when the listener
                // starts; the type name shows these settings are static.
                VersionUpdateHelper.ServerIP = "127.0.0.1";
                VersionUpdateHelper.ServerPort = server.Port;
                try
                {
                    Assert.True(helper.ExcuteStart("Demo"));
                    Assert.Equal(new[] { "1.9", "1.10" }, helper.ExcuteQueryVersionList().Data);
                    DirectoryItemDto file = helper.ExcuteQueryVersionFiles("1.9").Data.Single(u => u.IsFile);
                    Assert.Equal(8, file.FileByteLength);
                    // Asks for 4 bytes from offset 6 of an 8-byte file; only bytes 6 and 7 remain,
                    // so 2 come back and the call still reports success.
                    TaskResultDto<byte[]> bytes = helper.ExcuteDownloadFileBytes("1.9", Path.Combine(file.RelativeParentPath, file.Name), 6, 4);
                    Assert.Equal(EnumTaskResultCode.Success, bytes.Code);
                    Assert.Equal(new byte[] { 6, 7 }, bytes.Data);
                }
                finally
                {
                    // Runs even when an assertion throws, and before the using block disposes the
                    // server.
                    helper.Dispose();
                }
            }
        }

        static TranslateServer StartTranslateServer(out string url)
        {
            // Port 0 makes the system pick a free port, which is read from LocalEndpoint; the
            // listener is then stopped so TranslateServer can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            TranslateServer server = new TranslateServer($"http://127.0.0.1:{port}/", "app1", "secret1", new[] { "en\t标签\tLabel", "jp\t标签\tラベル" });
            server.Start();
            url = $"http://127.0.0.1:{port}/api/trans/vip/translate?";
            return server;
        }

        [Fact]
        public void TranslationComesFromTheService()
        {
            using (StartTranslateServer(out string url))
            {
                BaiduTranslateBLL bll = new BaiduTranslateBLL() { appId = "app1", secretKey = "secret1", apiUrl = url };
                Assert.Equal("Label", bll.ExcuteTranlateText("标签", LanguageKeys.中文.Key, LanguageKeys.英文.Key));
            }
        }

        [Fact]
        public void WrongSecretGivesNoTranslation()
        {
            BaiduTranslateBLL bll;
            using (StartTranslateServer(out string url))
            {
                bll = new BaiduTranslateBLL() { appId = "app1", secretKey = "other", apiUrl = url };
                Assert.Null(bll.ExcuteTranlateText("标签", "zh", "en"));
            }
            // Nor does a service that no longer answers.
            bll.secretKey = "secret1";
            // The using block has already disposed the server, so even with the right secret this
            // call gets null.
            Assert.Null(bll.ExcuteTranlateText("标签", "zh", "en"));
        }
    }
}
