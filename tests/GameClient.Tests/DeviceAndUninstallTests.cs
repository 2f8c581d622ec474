using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

// One test at a time: Mono can fault when several test classes load the hall's types at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameClient.Tests
{
    public class DeviceAndUninstallTests
    {
        [Fact]
        public void PhoneAnnouncementsHandOnTheirAddressesAndOtherDatagramsDoNot()
        {
            // Made under a plain context, as the window's is made under its dispatcher's, so its
            // never-ending operation does not hold the test open.
            SynchronizationContext testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            AutoConnect autoConnect = new AutoConnect();
            SynchronizationContext.SetSynchronizationContext(testContext);
            List<string> found = new List<string>();
            CountdownEvent announced = new CountdownEvent(2);
            autoConnect.OnAutoConnect += ip => { lock (found) found.Add(ip); announced.Signal(); };
            autoConnect.StartAutoConnect();

            using (UdpClient phone = new UdpClient())
            {
                byte[] other = Encoding.ASCII.GetBytes("17WE---").Concat(new byte[] { 127, 0, 0, 8 }).ToArray();
                byte[] hello = Encoding.ASCII.GetBytes("cymevan").Concat(new byte[] { 127, 0, 0, 9 }).ToArray();
                byte[] shortOne = Encoding.ASCII.GetBytes("cymevan");
                byte[] again = Encoding.ASCII.GetBytes("cymevan").Concat(new byte[] { 127, 0, 0, 10 }).ToArray();
                foreach (byte[] datagram in new[] { other, hello, shortOne, again })
                    phone.Send(datagram, datagram.Length, "127.0.0.1", 54321);
            }

            Assert.True(announced.Wait(5000));
            Assert.Equal(new[] { "127.0.0.10", "127.0.0.9" }, found.OrderBy(ip => ip));
        }

        [Fact]
        public void ButtonWhoseCommandHasNoKnownActionSkipsIt()
        {
            string map = Path.Combine(Path.GetTempPath(), "command-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(map, "<Translate><Button id=\"65536\"><Down><Command action=\"Jump\" key=\"32\"></Command></Down></Button></Translate>");
            WirelessClientHandler handler = new WirelessClientHandler(CommonFunction.Platform.X64);
            handler.SetKeyTranslater(map);
            File.Delete(map);

            byte[] press = new byte[20];
            BitConverter.GetBytes(65536).CopyTo(press, 4);
            // Its own background thread, so a press that never returns fails the test and ends with it.
            Thread played = new Thread(() => handler.HandleWirelessClientEvent(null, new WirelessClientEventArgs(press))) { IsBackground = true };
            played.Start();
            Assert.True(played.Join(5000));
        }

        private static int RunUnsist(string appData)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Unsist.exe"));
            info.UseShellExecute = false;
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = appData;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process unsist = Process.Start(info))
            {
                unsist.WaitForExit();
                return unsist.ExitCode;
            }
        }

        [Fact]
        public void UninstallRemovesTheHallFolderWithAllItHoldsAndPassesWhenItIsGone()
        {
            string appData = Path.Combine(Path.GetTempPath(), "appdata-" + Guid.NewGuid().ToString("N"));
            string hall = Path.Combine(appData, "cymevan");
            Directory.CreateDirectory(Path.Combine(hall, "games", "101"));
            File.WriteAllText(Path.Combine(hall, "mygames.xml"), "<MyGames />");
            File.WriteAllText(Path.Combine(hall, "games", "101", "gooddetail.txt"), "detail");

            Assert.Equal(0, RunUnsist(appData));
            Assert.False(Directory.Exists(hall));
            Assert.True(Directory.Exists(appData));

            Assert.Equal(0, RunUnsist(appData));
        }
    }
}
