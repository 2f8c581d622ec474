using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Xml;
using GameClient.ServiceReference;
using UltimateFramework.Utility;

namespace GameClient
{
    /// <summary>
    /// 游戏管理器: the game service's answers and the cache behind the hall. A game's files live in
    /// cachePath\games\id; bound programs are kept in cachePath\mygames.xml.
    /// </summary>
    public class GameManager
    {
        #region 变量定义

        private const string MyGamesFile = "\\mygames.xml";

        private string mCachePath;
        private string mGamePath;
        private api_router_GameclientPortClient mService;
        private JavaScriptSerializer mJson = new JavaScriptSerializer();
        private Config2 mConfig;
        private AdStand mAd;
        private Categorys mCategorys;
        private Dictionary<MyTreeNodeBean, List<Game>> mGameList = new Dictionary<MyTreeNodeBean, List<Game>>();
        private UserInfo mUserInfo;
        private List<Game> mMyGames = new List<Game>();

        /// <summary>
        /// The service's attributes of every game made here, by id, written back with a binding.
        /// </summary>
        private Dictionary<string, Hashtable> mGameAttrs = new Dictionary<string, Hashtable>();

        #endregion

        public delegate void GameListChangedHandler(object sender, EventArgs e);

        /// 分类和游戏列表取得后激发
        public event GameListChangedHandler OnGameListChanged;

        /// 我的游戏列表改变后激发
        public event EventHandler OnMyGamesListChanged;

        public GameManager(string cachePath)
        {
            mCachePath = cachePath;
            mGamePath = cachePath + "\\games";
            Directory.CreateDirectory(mGamePath);
            // The address is an application setting, so the exe's config can point it elsewhere.
            mService = new api_router_GameclientPortClient(new BasicHttpBinding(),
                new EndpointAddress(Settings.Default.GameClient_ServiceReference_api_router_GameclientService));
            LoadMyGames();
        }

        #region 服务器配置

        /// <summary>
        /// Fetches the key that getconfig2 takes, then the keys that sign-in uses, off the calling
        /// thread. GetConfig stays null until both have arrived.
        /// </summary>
        public void GetConfigAsync()
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                GameManagerConfig config = Read<GameManagerConfig>(() => mService.getconfig1(string.Empty));
                if (config != null)
                {
                    mConfig = Read<Config2>(() => mService.getconfig2(config.Key));
                }
            });
        }

        public Config2 GetConfig()
        {
            return mConfig;
        }

        #endregion

        #region 广告

        public void LoadAd()
        {
            mAd = Read<AdStand>(() => mService.getsandaiadmsg());
        }

        public AdStand GetAd()
        {
            return mAd;
        }

        #endregion

        #region 游戏列表

        /// <summary>
        /// Loads the categories and every category's games. OnGameListChanged follows once they
        /// are in; OnMyGamesListChanged follows in any case, so the bound games are shown.
        /// </summary>
        public void LoadGameList()
        {
            Categorys categorys = Read<Categorys>(() => mService.getcategorys(Sid));
            if (categorys != null)
            {
                Dictionary<MyTreeNodeBean, List<Game>> gameList = new Dictionary<MyTreeNodeBean, List<Game>>();
                foreach (MyTreeNodeBean category in categorys.Data)
                {
                    gameList[category] = LoadGames(Convert.ToInt32(category.CategoryId));
                }
                mGameList = gameList;
                mCategorys = categorys;
                OnGameListChanged?.Invoke(this, new EventArgs());
            }
            OnMyGamesListChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Asks for a page at a time until a page comes back short or as an error.
        /// </summary>
        private List<Game> LoadGames(int categoryId)
        {
            List<Game> games = new List<Game>();
            int count = 0;
            do
            {
                string answer = Call(() => mService.getgamelist(categoryId, games.Count, Constant.GAME_COUNT_PER_PAGE, Sid));
                if (answer == null || ErrorInfo.IsErrorCode(answer))
                {
                    break;
                }
                Hashtable page = CommonFunction.Deserialize<Hashtable>(answer);
                count = page.Count;
                for (int i = 0; i < count; i++)
                {
                    games.Add(NewGame((Hashtable)page[i]));
                }
            } while (count == Constant.GAME_COUNT_PER_PAGE);
            return games;
        }

        /// <summary>
        /// A game that is bound takes its program back and stands in My Games from now on.
        /// </summary>
        private Game NewGame(Hashtable attrs)
        {
            Game game = new Game(attrs, mGamePath, false);
            mGameAttrs[game.ID] = attrs;
            int index = mMyGames.FindIndex(bound => bound.ID == game.ID);
            if (index >= 0)
            {
                game.GameExe = mMyGames[index].GameExe;
                mMyGames[index] = game;
            }
            return game;
        }

        public Categorys GetCategory()
        {
            return mCategorys;
        }

        public Dictionary<MyTreeNodeBean, List<Game>> GetGameListCacheFile()
        {
            return mGameList;
        }

        /// <summary>
        /// Writes the service's answer as it came to games\id\gooddetail.txt, where the detail
        /// page reads it.
        /// </summary>
        public void GetDetailGood(int goodsid)
        {
            string answer = Call(() => mService.getgoodsdetail(goodsid));
            if (answer == null || ErrorInfo.IsErrorCode(answer))
            {
                return;
            }
            string folder = mGamePath + "\\" + goodsid;
            Directory.CreateDirectory(folder);
            File.WriteAllText(folder + Constant.GoodDetailPath, answer);
        }

        #endregion

        #region 登录

        /// <summary>
        /// Signs in and answers at once. The password travels 3DES-encrypted with Key1 and Iv2,
        /// and the sign is the MD5 of the values with Key2.
        /// </summary>
        public bool LoginAsync(string user, string password)
        {
            if (mConfig == null)
            {
                return false;
            }
            Php3Des des = new Php3Des { Key3DES = mConfig.Key1, IV3DES = mConfig.Iv2 };
            string secret = des.Encrypt3DES(password);
            mUserInfo = Read<UserInfo>(() => mService.login(user, secret, Sign(user + secret)));
            return mUserInfo != null && mUserInfo.Errorcode == (int)ReturnCode.Success;
        }

        public UserInfo GetUserinfo()
        {
            return mUserInfo;
        }

        /// <summary>
        /// The user is signed out at once; the service is told off the calling thread.
        /// </summary>
        public void LogoutAsync()
        {
            UserInfo user = mUserInfo;
            mUserInfo = null;
            if (user == null || mConfig == null)
            {
                return;
            }
            string sign = Sign(user.Sid);
            ThreadPool.QueueUserWorkItem(delegate { Call(() => mService.logout(user.Sid, sign)); });
        }

        private string Sid
        {
            get { return mUserInfo == null ? string.Empty : mUserInfo.Sid; }
        }

        private string Sign(string values)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(values + mConfig.Key2));
                return BitConverter.ToString(hash).Replace("-", "").ToLower();
            }
        }

        #endregion

        #region 我的游戏

        /// <summary>
        /// Remembers the program just bound to game, then writes every binding to the cache. The
        /// window calls it with (null, true) when it closes.
        /// </summary>
        public void SaveMessage(Game game, bool closing)
        {
            if (game != null)
            {
                int index = mMyGames.FindIndex(bound => bound.ID == game.ID);
                if (index < 0)
                {
                    mMyGames.Add(game);
                }
                else
                {
                    mMyGames[index] = game;
                }
            }
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("MyGames");
            doc.AppendChild(root);
            foreach (Game bound in mMyGames)
            {
                XmlElement element = doc.CreateElement("Game");
                foreach (DictionaryEntry attr in mGameAttrs[bound.ID])
                {
                    element.SetAttribute(Convert.ToString(attr.Key), Convert.ToString(attr.Value));
                }
                element.SetAttribute("exe", bound.GameExe);
                root.AppendChild(element);
            }
            doc.Save(mCachePath + MyGamesFile);
            if (!closing)
            {
                OnMyGamesListChanged?.Invoke(this, new EventArgs());
            }
        }

        private void LoadMyGames()
        {
            string file = mCachePath + MyGamesFile;
            if (!File.Exists(file))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            foreach (XmlElement element in doc.GetElementsByTagName("Game"))
            {
                Hashtable attrs = new Hashtable();
                foreach (XmlAttribute attr in element.Attributes)
                {
                    attrs[attr.Name] = attr.Value;
                }
                attrs.Remove("exe");
                Game game = new Game(attrs, mGamePath, false);
                mGameAttrs[game.ID] = attrs;
                game.GameExe = element.GetAttribute("exe");
                mMyGames.Add(game);
            }
        }

        public bool IsGameExtExist(string id)
        {
            return mMyGames.Exists(bound => bound.ID == id);
        }

        public List<Game> GetMyGames()
        {
            return mMyGames;
        }

        #endregion

        #region 服务调用

        /// <summary>
        /// Reads a record answer: Base64 of a PHP string holding JSON. A failed call or an error
        /// answer (plain JSON with ErrorCode) gives null.
        /// </summary>
        private T Read<T>(Func<string> call) where T : class
        {
            string answer = Call(call);
            if (answer == null || ErrorInfo.IsErrorCode(answer))
            {
                return null;
            }
            return mJson.Deserialize<T>(CommonFunction.Deserialize<string>(answer));
        }

        /// <summary>
        /// One call at a time on the shared client; an unreachable service gives null.
        /// </summary>
        private string Call(Func<string> call)
        {
            try
            {
                lock (mService)
                {
                    return call();
                }
            }
            catch (CommunicationException)
            {
                return null;
            }
            catch (TimeoutException)
            {
                return null;
            }
        }

        #endregion
    }
}
