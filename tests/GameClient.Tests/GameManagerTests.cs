using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Web.Script.Serialization;
using GameClient;
using GameService;
using Xunit;

namespace GameClient.Tests
{
    /// <summary>
    /// Starts the game service stand-in on a free loopback port and points the setting at it.
    /// </summary>
    public class GameServiceFixture : IDisposable
    {
        private readonly GameServiceHost mHost;

        public GameServiceFixture()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            mHost = new GameServiceHost(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            mHost.Start(port);
            ServiceReference.Settings.Default["GameClient_ServiceReference_api_router_GameclientService"] =
                "http://127.0.0.1:" + port + "/webservices/api_router_Gameclient?wsdl";
        }

        public void Dispose()
        {
            mHost.Stop();
        }
    }

    public class GameManagerTests : IClassFixture<GameServiceFixture>
    {
        private readonly string mCache = Path.Combine(Path.GetTempPath(), "cymevan-" + Guid.NewGuid().ToString("N"));

        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
                Thread.Sleep(50);
            Assert.True(done());
        }

        private List<Game> LoadCategory(GameManager gm, string categoryId)
        {
            foreach (KeyValuePair<MyTreeNodeBean, List<Game>> category in gm.GetGameListCacheFile())
                if (category.Key.CategoryId == categoryId)
                    return category.Value;
            return null;
        }

        [Fact]
        public void SignInTakesTheRightPasswordOnlyAndSignOutForgetsTheUser()
        {
            GameManager gm = new GameManager(mCache);
            Assert.False(gm.LoginAsync("player", "secret1"));
            gm.GetConfigAsync();
            WaitFor(() => gm.GetConfig() != null);

            Assert.False(gm.LoginAsync("player", "wrong"));
            Assert.Null(gm.GetUserinfo());
            Assert.False(gm.LoginAsync("nobody", "secret1"));

            Assert.True(gm.LoginAsync("player", "secret1"));
            Assert.Equal(100, gm.GetUserinfo().Errorcode);
            Assert.Equal("player", gm.GetUserinfo().UserName);

            gm.LogoutAsync();
            Assert.Null(gm.GetUserinfo());
        }

        [Fact]
        public void GameListBringsEveryCategoryAndAllItsGamesPastOnePage()
        {
            GameManager gm = new GameManager(mCache);
            int listChanged = 0, myGamesChanged = 0;
            gm.OnGameListChanged += (s, e) => listChanged++;
            gm.OnMyGamesListChanged += (s, e) => myGamesChanged++;
            gm.LoadGameList();

            Assert.Equal(1, listChanged);
            Assert.Equal(1, myGamesChanged);
            Assert.Equal(new[] { "Sports", "Puzzles" }, gm.GetCategory().Data.ConvertAll(c => c.CategoryName));
            List<Game> sports = LoadCategory(gm, "1");
            Assert.Equal(11, sports.Count);
            Assert.Equal("101", sports[0].ID);
            Assert.Equal("Cycling", sports[10].Name);
            Assert.Equal("Sport & motion", sports[0].Description);
            Assert.Equal(2, LoadCategory(gm, "2").Count);
        }

        [Fact]
        public void DetailIsWrittenAsTheDetailPageReadsItAndUnknownGamesWriteNothing()
        {
            GameManager gm = new GameManager(mCache);
            gm.GetDetailGood(103);
            gm.GetDetailGood(999);

            string detail = File.ReadAllText(mCache + "\\games\\103" + Constant.GoodDetailPath);
            DetailGood good = new JavaScriptSerializer().Deserialize<DetailGood>(CommonFunction.Deserialize<string>(detail));
            Assert.Equal("Boxing: swing the phone to play.", good.Goodsdetail);
            Assert.EndsWith("/files/pack.zip", good.Androidconfigfile);
            Assert.False(Directory.Exists(mCache + "\\games\\999"));
        }

        [Fact]
        public void ConfigArchiveIsDownloadedUnpackedAndListsTheGameUiFiles()
        {
            GameManager gm = new GameManager(mCache);
            gm.LoadGameList();
            Game game = LoadCategory(gm, "2")[0];
            gm.GetDetailGood(Convert.ToInt32(game.ID));
            string detail = File.ReadAllText(mCache + "\\games\\" + game.ID + Constant.GoodDetailPath);
            DetailGood good = new JavaScriptSerializer().Deserialize<DetailGood>(CommonFunction.Deserialize<string>(detail));

            bool done = false;
            game.OnGameChanged += (s, e) => done = !game.IsLoadingConfig;
            game.DownLoadConfigAsync(good.Androidconfigfile);
            WaitFor(() => done);
            Assert.False(game.LoadConfigError);

            game.LoadGameConfig();
            List<string> files = game.GetUiFileList();
            Assert.Equal(game.ConfigPath + "\\setting.config", files[0]);
            Assert.Equal(4, files.Count);
            Assert.Contains(game.ConfigPath + "\\btn_a_press.png", files);
            Assert.All(files, file => Assert.True(File.Exists(file), file));
            Assert.True(File.Exists(game.Translater));
        }

        [Fact]
        public void BindingIsRememberedByTheNextManagerOnTheSameCache()
        {
            GameManager gm = new GameManager(mCache);
            gm.LoadGameList();
            Game game = LoadCategory(gm, "1")[2];
            int myGamesChanged = 0;
            gm.OnMyGamesListChanged += (s, e) => myGamesChanged++;
            game.GameExe = "C:\\Games\\Boxing\\boxing.exe";
            gm.SaveMessage(game, false);
            Assert.Equal(1, myGamesChanged);
            gm.SaveMessage(null, true);
            Assert.Equal(1, myGamesChanged);

            GameManager next = new GameManager(mCache);
            Assert.True(next.IsGameExtExist("103"));
            Assert.False(next.IsGameExtExist("101"));
            Game bound = Assert.Single(next.GetMyGames());
            Assert.Equal("Boxing", bound.Name);
            Assert.Equal("C:\\Games\\Boxing\\boxing.exe", bound.GameExe);

            next.LoadGameList();
            Game listed = LoadCategory(next, "1")[2];
            Assert.Equal("C:\\Games\\Boxing\\boxing.exe", listed.GameExe);
            Assert.Same(listed, Assert.Single(next.GetMyGames()));
        }

        [Fact]
        public void ThumbnailThatIsNotThereEndsLoadingAndTellsTheView()
        {
            string missing = new Uri(new Uri(ServiceReference.Settings.Default.GameClient_ServiceReference_api_router_GameclientService), "/files/missing.png").ToString();
            Game game = new Game(new System.Collections.Hashtable { { "goodsid", "150" }, { "goodsimage", missing } }, mCache, false);
            bool changed = false;
            game.OnGameChanged += (s, e) => changed = true;
            game.DownLoadImageAsync();
            WaitFor(() => changed);
            Assert.False(game.IsLoadingImage);
            Assert.False(File.Exists(game.Image));
        }

        [Fact]
        public void AdIsThereWhenLoadAdReturnsAndItsPictureDownloads()
        {
            GameManager gm = new GameManager(mCache);
            gm.LoadAd();
            AdStand ad = gm.GetAd();
            Assert.Equal("New motion games", ad.AdrContent);

            bool changed = false;
            ad.OnAdChanged += (s, e) => changed = true;
            ad.DownLoadFile(mCache + "\\ad.png");
            WaitFor(() => changed);
            Assert.True(File.Exists(mCache + "\\ad.png"));
        }
    }
}
