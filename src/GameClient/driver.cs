/*
 * Provides the desktop game client's login and payment windows, a Game model that fetches and
 * caches its artwork and configuration package, several server-response data holders, and a UDP
 * listener that picks up a phone's IPv4 announcement. The login window hands the typed credentials
 * to the game manager and closes only when that call reports success. A Game builds every local
 * path from the cache folder plus its id. It starts WebClient downloads whose user state is the
 * target file path, and the shared completion handlers use that path to tell thumbnail,
 * configuration and operation-image downloads apart. AutoConnect chains asynchronous socket
 * receives and posts each decoded address back through the AsyncOperation captured when it was
 * constructed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using System.Xml;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Diagnostics;
using ICSharpCode.SharpZipLib.Zip;
namespace GameClient
{
    /// Land.xaml 的交互逻辑
    public partial class Land : Window
    {
        #region 本地依赖变量

        /// <summary>
        /// Assigned only through SetConfig; ConfirmClick dereferences it, so SetConfig must run
        /// before the user presses Enter or the confirm button.
        /// </summary>
        private GameManager gm;

        #endregion

        #region 构造

        public Land()
        {
            InitializeComponent();
        }

        #endregion

        #region 响应事件

        /// 右上角，关闭窗体
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// 设置资源
        public void SetResource(ResourceDictionary rd)
        {
            // Replaces the whole resource dictionary, so every style and skin resource this window
            // uses comes from the caller's dictionary.
            Resources = rd;
        }

        /// 设置配置
        /// 游戏管理器
        public void SetConfig(GameManager manager)
        {
            gm = manager;
        }

        /// 登陆
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // The button and the Enter key share ConfirmClick, so both take the same validation
            // and close path.
            ConfirmClick();
        }

        /// 验证是否为数字
        private bool IsNumber(string strNumber)
        {
            //字符串为null或为空的处理
            if (string.IsNullOrEmpty(strNumber))
            {
                // Null or empty input counts as a number here, so an empty field passes this
                // check.
                return true;
            }
            try
            {
                //构造正则表达式验证
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("[^0-9]");
                // The pattern matches any character outside 0-9, so "123" has no match and returns
                // true, while "12a" or "-5" match and return false.
                return !reg.IsMatch(strNumber);
            }
            catch (Exception)
            {
                // Any exception from building or running the regex is also treated as a valid
                // number.
                return true;
            }
        }
        #endregion

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter triggers the same login as the confirm button, and the return skips the Escape
            // check.
            if (e.Key == Key.Return)
            {
                ConfirmClick();
                return;
            }

            if (e.Key == Key.Escape)
            {
                // Escape closes the window without attempting a login.
                Close();
            }
        }

        private void ConfirmClick()
        {
            // Clears the previous failure text so a stale message never shows beside a new
            // attempt.
            labelErrorMessage.Content = "";
            // A false result keeps the window open with an error message, so the user can correct
            // the input and retry.
            if (!gm.LoginAsync(labelUser.Text, labelPassword.Password))
            {
                labelErrorMessage.Content = "登录失败，请核对用户名或密码重新输入！";
                return;
            }
            // The window closes only after a successful login.
            Close();
        }
    }
}
namespace GameClient
{
    /// ConfirmPaid.xaml 的交互逻辑
    public partial class ConfirmPaid : Window
    {
        /// 构造
        public ConfirmPaid(ResourceDictionary resource)
        {
            InitializeComponent();
            // Set after InitializeComponent, so it replaces whatever dictionary the XAML loaded
            // with the caller's resources.
            Resources = resource;
        }

        #region 响应事件

        /// 立即支付
        private void btnPaid_Click(object sender, RoutedEventArgs e)
        {
            //打开浏览器
            System.Diagnostics.Process.Start("http://shop.portal.example/");
        }

        /// 取消
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion
    }
}
namespace GameClient
{
    /// 定义游戏对象
    public class Game
    {
        #region Member

        #region Service

        private string mId;
        private string mName;
        private string mImageURL;
        private string mDescription;
        private string mGameExe;
        /// <summary>
        /// Filled by LoadUiFileList: the setting file path first, then one path per distinct bg or
        /// press value found in it.
        /// </summary>
        private List<string> mUiConfigFile;

        #endregion

        #region Local

        /// <summary>
        /// Per-game cache folder, cache plus "\" plus the id; every other local path here is built
        /// under it.
        /// </summary>
        private string mResPath;
        private string mThumbFile;
        private string mConfigFile;
        /// <summary>
        /// Folder named after the configuration archive without its extension; the archive is
        /// extracted into it.
        /// </summary>
        private string mConfigPath;
        private string mTranslateFile;
        /// <summary>
        /// Starts empty so OperationImage returns null and DownLoadOperationImageAsync still runs
        /// its first time.
        /// </summary>
        private string mOperationImage = string.Empty;

        /// <summary>
        /// True from the start of a thumbnail download until its completion handler runs, whether
        /// it succeeded or not.
        /// </summary>
        private bool mIsLoadingImage;
        private bool mIsLoadingConfig;
        private int mLoadingConfigProgress;
        /// <summary>
        /// Reset to false when a configuration download starts and set only when that download
        /// fails or is cancelled.
        /// </summary>
        private bool mLoadConfigError;
        private bool mIsFreeGame = false;

        #endregion

        #endregion Member

        #region Event

        /// 事件在属性变更后被激发
        public event GameChangedHandler OnGameChanged;
        #endregion

        #region Constructor
        /// 构造方法
        /// 游戏属性
        /// 缓存路径
        public Game(Hashtable gameAttr, string cache, bool isFreeGame)
        {
            // Hashtable lookups return null for a missing key, so an absent attribute leaves that
            // field null; a non-string value makes the cast throw.
            mIsFreeGame = isFreeGame;
            //游戏属性
            mId = (string)gameAttr["goodsid"];
            mName = (string)gameAttr["goodsname"];
            mDescription = (string)gameAttr["goodsdetailurl"];
            mImageURL = (string)gameAttr["goodsimage"];

            //html文本编码
            if (mDescription != null)
            {
                // Decodes HTML entities in the description, for example "&amp;" becomes "&".
                mDescription = System.Web.HttpUtility.HtmlDecode(mDescription);
            }

            //游戏内部配置文件
            mUiConfigFile = new List<string>();

            //资源
            mResPath = cache + "\\" + mId;
            // Without an image URL the thumbnail path stays null, and DownLoadImageAsync then
            // skips the download.
            if (!string.IsNullOrEmpty(mImageURL))
            {
                // Keeps only the text after the last '/', so cache "C:\c", id "7" and a URL ending
                // "/img/a.png" give "C:\c\7\a.png".
                mThumbFile = mResPath + "\\" + mImageURL.Substring(mImageURL.LastIndexOf('/') + 1);
            }

            mIsLoadingConfig = false;
        }
        #endregion

        #region Method

        /// 更新游戏属性
        /// 游戏属性
        public void UpdateAttr(Game game)
        {
        }

        /// 获取UI配置文件
        public List<string> GetUiFileList()
        {
            // Returns the live list, not a copy, so callers see entries added by later
            // LoadGameConfig calls.
            return mUiConfigFile;
        }

        #endregion Method

        #region Property

        /// 获取游戏名
        public string Name
        {
            get { return mName; }
        }

        /// 获取游戏ID
        public string ID
        {
            get { return mId; }
        }

        /// 获取操作说明图片
        public BitmapImage OperationImage()
        {
            // The file exists only after the operation-image download has finished writing it, so
            // this returns null before then.
            if (File.Exists(mOperationImage))
            {
                // UriSource must be set between BeginInit and EndInit for the bitmap to load from
                // the file path.
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.UriSource = new Uri(mOperationImage, UriKind.Absolute);
                image.EndInit();
                return image;
            }
            return null;
        }

        /// 获取游戏缩略图
        public string Image
        {
            get { return mThumbFile; }
        }

        /// 获取游戏描述
        public string Description
        {
            get { return mDescription; }
        }


        /// 获取是否是免费游戏
        public bool IsFree
        {
            get { return mIsFreeGame; }
        }

        /// 游戏执行文件
        public string GameExe
        {
            get { return mGameExe; }
            set
            {
                mGameExe = value;
                // The event fires on every assignment, even when the value does not change.
                OnGameChanged?.Invoke(this, new EventArgs());
            }
        }

        /// 游戏配置路径
        public string ConfigPath
        {
            get { return mConfigPath; }
        }

        /// 游戏转换程序
        public string Translater
        {
            get { return mTranslateFile; }
        }

        /// 获取是否正在下载游戏图片
        public bool IsLoadingImage
        {
            get { return mIsLoadingImage; }
        }

        /// 获取是否正在下载游戏配置
        public bool IsLoadingConfig
        {
            get { return mIsLoadingConfig; }
        }

        /// 获取下载游戏配置的进度
        public int LoadingConfigProgress
        {
            get { return mLoadingConfigProgress; }
        }

        /// 获取下载游戏配置是否发生错误
        public bool LoadConfigError
        {
            get { return mLoadConfigError; }
        }

        #endregion Property

        #region File and Folder

        /// 加载资源缓存
        private void LoadCachedResource()
        {
            // Only ensures the per-game cache folder exists; CreateDirectory also builds any
            // missing parent folders.
            if (!Directory.Exists(mResPath))
                Directory.CreateDirectory(mResPath);
        }

        /// 开始异步下载游戏图片
        public void DownLoadImageAsync()
        {
            // File.WriteAllBytes in the completion handler does not create folders, so the folder
            // must exist before the download finishes.
            if (!Directory.Exists(mResPath))
                Directory.CreateDirectory(mResPath);

            if (!string.IsNullOrEmpty(mImageURL))
            {
                // Cleared in DownloadDataCompleted whether the download succeeds, fails or is
                // cancelled.
                mIsLoadingImage = true;
                DownLoadFile(mImageURL, mThumbFile);
            }
        }

        ///下载操作图片
        public void DownLoadOperationImageAsync(string ImageUrl)
        {
            // Only the first call does anything; later calls, even with a different URL, keep the
            // path chosen first.
            if (!string.IsNullOrEmpty(mOperationImage))
            {
                return;
            }
            // The local name is the URL's last segment, stored beside the thumbnail in the
            // per-game folder.
            mOperationImage = mResPath + "\\" + ImageUrl.Substring(ImageUrl.LastIndexOf('/') + 1);
            // An existing file is reused as a cache and nothing is downloaded; the path is still
            // recorded for OperationImage.
            if (!File.Exists(mOperationImage))
            {
                DownLoadFile(ImageUrl, mOperationImage);
            }
        }

        /// 开始异步下载游戏配置
        public void DownLoadConfigAsync(string config)
        {
            // A null or empty argument leaves every configuration path and flag unchanged.
            if (string.IsNullOrEmpty(config))
                return;
            // Example: "~/cfg/game1.zip" gives fileName "game1.zip", config folder "<res>\game1",
            // archive "<res>\game1.zip" and command file "<res>\game1\command.config". A file name
            // without a dot makes the next Substring throw.
            string fileName = config.Substring(config.LastIndexOf('/') + 1);
            mConfigPath = mResPath + "\\" + fileName.Substring(0, fileName.LastIndexOf('.'));
            mConfigFile = mResPath + "\\" + fileName;
            mTranslateFile = mConfigPath + "\\command.config";
            // An already extracted folder counts as cached, so the loading flags keep their
            // previous values and no event is raised.
            if (Directory.Exists(mConfigPath))
                return;
            if (File.Exists(mTranslateFile))
                return;
            if (!Directory.Exists(mResPath))
                Directory.CreateDirectory(mResPath);
            // Resets progress and error before the request so the UI does not show values left
            // over from an earlier attempt.
            mIsLoadingConfig = true;
            mLoadingConfigProgress = 0;
            mLoadConfigError = false;
            // A leading "~" becomes the portal site root; the archive path is the user state that
            // the progress and completion handlers match on.
            DownLoadFile(config.Replace("~", "http://mainwww.portal.example"), mConfigFile);
        }

        /// 异步下载远程文件
        private void DownLoadFile(string url, string file)
        {
            // Each download gets its own WebClient, but all of them share these handlers, which
            // tell the downloads apart only by the file path passed as user state.
            WebClient client = new WebClient();
            client.DownloadProgressChanged += DownloadProgressChanged;
            client.DownloadDataCompleted += DownloadDataCompleted;
            client.DownloadDataAsync(new Uri(url), file);
        }

        /// 下载进度
        private void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Only the configuration archive reports progress; thumbnail and operation-image
            // progress are ignored.
            if (mConfigFile == (string)e.UserState)
            {
                //游戏配置
                mLoadingConfigProgress = e.ProgressPercentage;

                //激发改变事件
                OnGameChanged?.Invoke(this, new EventArgs());
            }
        }

        /// 下载完毕
        private void DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            //游戏菜单图
            if (mThumbFile == (string)e.UserState)
            {
                // A failed or cancelled download writes nothing, but still ends the loading state
                // and raises the event. WriteAllBytes replaces any existing file at the path.
                if (!e.Cancelled && (e.Error == null))
                    File.WriteAllBytes((string)e.UserState, e.Result);
                // Thumbnail loading ends even on failure, so the UI stops waiting; a missing file
                // is the only sign of the error.
                mIsLoadingImage = false;

                //激发改变事件
                OnGameChanged?.Invoke(this, new EventArgs());
            }
            else if (mConfigFile == (string)e.UserState)//游戏配置
            {
                // Branches are tested in order, so if two downloads share a target path, the
                // thumbnail branch handles it first.
                if (e.Cancelled || (e.Error != null))
                {
                    mLoadConfigError = true;
                }
                else
                {
                    // The archive is extracted only when the config folder is missing, so an
                    // existing folder is never overwritten.
                    File.WriteAllBytes(mConfigFile, e.Result);
                    if (!Directory.Exists(mConfigPath))
                    {
                        Directory.CreateDirectory(mConfigPath);
                        UnZipFloClass.unZipFile(mConfigFile, mConfigPath);
                    }
                }
                // Cleared on success and on failure alike; LoadConfigError is what tells the two
                // apart.
                mIsLoadingConfig = false;

                //激发改变事件
                OnGameChanged?.Invoke(this, new EventArgs());
            }
            else if (mOperationImage == (string)e.UserState)
            {//游戏操作说明
                // A failed operation-image download writes nothing and raises no event, so
                // OperationImage keeps returning null.
                if (e.Cancelled || (e.Error != null))
                    return;
                File.WriteAllBytes(mOperationImage, e.Result);
            }
        }

        /// 下载完毕
        private void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Matches on the image URL rather than a file path, clears the loading flag only on
            // failure or cancellation, and raises the event in every matching case.
            if (mImageURL == (string)e.UserState)
            {
                if (e.Cancelled || (e.Error != null))
                    mIsLoadingImage = false;
                OnGameChanged?.Invoke(this, new EventArgs());
            }
        }

        #endregion

        #region Function
        /// 强制激活事件
        public void ForceChangedState()
        {
            OnGameChanged?.Invoke(this, new EventArgs());
        }

        /// 加载资源
        public void LoadGameConfig()
        {
            // Reads setting.config inside the extracted folder; if DownLoadConfigAsync never set
            // the config path, null concatenation gives "\setting.config". Each call appends to
            // the list again.
            LoadUiFileList(mConfigPath + "\\setting.config");
        }

        /// 加载游戏包
        public void LoadGameResPackage(string pkg_path, string res_path)
        {
        }
        #endregion

        #region Util

        private void LoadUiFileList(string config)
        {
            // The setting file itself goes first so callers get it ahead of the resources it
            // names.
            mUiConfigFile.Add(config);
            XmlTextReader reader = new XmlTextReader(config);
            // With no resolver, external DTDs and entities are not fetched while the file is read.
            reader.XmlResolver = null;
            // Used as a set: keys de-duplicate file names and the values stay null.
            Hashtable res = new Hashtable();
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.HasAttributes)
                    {
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);
                            // Only attributes named exactly bg or press count; for example,
                            // bg="a.png" press="b.png" plus another bg="a.png" yield a.png and
                            // b.png once each.
                            if (reader.Name.Equals("bg") || reader.Name.Equals("press"))
                            {
                                if (reader.Value != "" && !res.ContainsKey(reader.Value))
                                    res.Add(reader.Value, null);
                            }
                        }
                        // Returns the reader from the last attribute to its element so the next
                        // Read moves on through the document.
                        reader.MoveToElement();
                    }
                }
            }
            reader.Close();
            // Hashtable enumeration order is unspecified, so the resource paths after the setting
            // file need not follow document order.
            foreach (string file in res.Keys)
            {
                mUiConfigFile.Add(mConfigPath + "\\" + file);
            }
        }
        #endregion

        #region 嵌套委托

        public delegate void GameChangedHandler(object sender, EventArgs e);

        #endregion 嵌套委托
    }
}
namespace GameClient
{
    /// 游戏状态
    public enum GameState
    {
        STATE_ERROR,

        STATE_INIT,

        STATE_DOWNLOADING_THUMB,

        STATE_DOWNLOADING_RESOURCE,

        STATE_NORMAL
    }
}
namespace GameClient
{
    public class GameManagerConfig
    {
        public int ErrorCode { get; set; }
        public string Key { get; set; }
    }
}
namespace GameClient
{
    public class Config2
    {
        public int ErrorCode { get; set; }
        public string Key1 { get; set; }
        public string Key2 { get; set; }
        public string Iv2 { get; set; }
        public string Regurl { get; set; }
    }
}
namespace GameClient
{
    public enum LinkLabelBehavior
    {
        SystemDefault, AlwaysUnderline, HoverUnderline, NeverUnderline
    }
}
namespace GameClient
{
    public class ClintMessage
    {
        public int ErrorCode { get; set; }
        public string Message { get; set; }
        public string Id { get; set; }
    }
}
namespace GameClient
{
    ///游戏详细信息
    public class GoodsDetail
    {
        private int mErrorcode;
        private string mGoodsid;
        private string mGoodsname;
        private string mGoodsimage;
        private string mGoodsdetailurl;
        private string mGoodsdetail;
        private string mGoodsintroduce;

        public int ErrorCode
        {
            get { return mErrorcode; }
            set { mErrorcode = value; }
        }
        /// 游戏ID
        public string Goodsid
        {
            get { return mGoodsid; }
            set { mGoodsid = value; }
        }

        /// 游戏名称
        public string Goodsname
        {
            get { return mGoodsname; }
            set { mGoodsname = value; }
        }

        /// 游戏大图
        public string Goodsimage
        {
            get { return mGoodsimage; }
            set { mGoodsimage = value; }
        }

        /// 游戏详细介绍
        public string Goodsdetailurl
        {
            get { return mGoodsdetailurl; }
            set { mGoodsdetailurl = value; }
        }

        /// 游戏详细介绍
        public string Goodsdetail
        {
            get { return mGoodsdetail; }
            set { mGoodsdetail = value; }
        }

        public string Goodsintroduce
        {
            get { return mGoodsintroduce; }
            set { mGoodsintroduce = value; }
        }
    }
}
namespace GameClient
{
    public class AdStand
    {
        private string mAdrcontent;
        private string mUrl;
        private string mAdrimg;
        public int ErrorCode { get; set; }

        public event AdChangedHandler OnAdChanged;

        public string AdrContent
        {
            get { return mAdrcontent; }
            set { mAdrcontent = value; }
        }

        public string Url
        {
            get { return mUrl; }
            set { mUrl = value; }
        }

        public string Adrimg
        {
            get { return mAdrimg; }
            set { mAdrimg = value; }
        }

        /// 开始异步下载广告图片
        public void DownLoadFile(string filePath)
        {
            // The Uri constructor throws if the ad image address is null; the target file path is
            // carried as user state.
            WebClient client = new WebClient();
            client.DownloadDataCompleted += DownloadDataCompleted;
            client.DownloadDataAsync(new Uri(mAdrimg), filePath);
        }

        /// 下载完毕
        void DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            // Failures and cancellations end silently: no file is written and no event is raised.
            if (e.Cancelled || (e.Error != null))
                return;
            // The file is written before the event fires, so listeners can load it straight away.
            File.WriteAllBytes((string)e.UserState, e.Result);

            //激发改变事件
            OnAdChanged?.Invoke(this, new EventArgs());
        }

        public delegate void AdChangedHandler(object sender, EventArgs e);
    }
}
namespace GameClient
{
    //所有大类信息
    public class Categorys
    {
        public int ErrorCode { get; set; }
        public List<MyTreeNodeBean> Data { get; set; }
    }
}
namespace GameClient
{
    /// 树节点
    public class MyTreeNodeBean
    {
        public string CategoryId { get; set; }

        public string CategoryName { get; set; }

        public string CategoryImage { get; set; }

        public event CategoryChangedHandler OnCategoryChanged;

        /// 开始异步下载分类图片
        public void DownLoadFile(string filePath)
        {
            WebClient client = new WebClient();
            client.DownloadDataCompleted += DownloadDataCompleted;
            // Same pattern as the ad download: the image URL is fetched into filePath, which
            // travels as the user state.
            client.DownloadDataAsync(new Uri(CategoryImage), filePath);
        }

        /// 下载完毕
        private void DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            // A failed download leaves no file and raises no OnCategoryChanged.
            if (e.Cancelled || (e.Error != null))
                return;
            File.WriteAllBytes((string)e.UserState, e.Result);
            OnCategoryChanged?.Invoke(this, new EventArgs());
        }

        public delegate void CategoryChangedHandler(object sender, EventArgs e);
    }
}
namespace GameClient
{
    public class BlueTooth
    {
        public int ErrorCode { get; set; }

        public BlueTooth()
        {

        }
    }
}
namespace GameClient
{
    /// 常量类
    public static class Constant
    {
        /// <summary>
        /// A relative path, resolved against the process's current directory when the skin is
        /// loaded.
        /// </summary>
        public const string DefaultSkin = @".\Resources\Skins\DefaultSkin.xaml";

        /// 界面类型
        public enum ShowStatus
        {
            Default,
            GameHall,
        }

        /// 取消类
        public enum CancelStuts
        {
            Default,
            Cancel,
            Complete,
            Remove,
        }

        /// 程序状态类型
        public enum StatusType
        {
            NoError,
            SystemError,
            Win32Error,
        }

        /// 源消息文件夹
        public const string MessageFolder = @"\cymevan";
        /// <summary>
        /// Both folder constants begin with a backslash so they can be appended directly to a
        /// folder path without a separator.
        /// </summary>
        public const string CpyFolder = @"\~cymevan";

        public const string GoodDetailPath = "\\gooddetail.txt";

        /// 陀螺仪类型
        public enum GsensorType
        {
            DefaultGsensor,
            XYZGsensor,
            XGsensor,
        }

        /// <summary>
        /// Number of games shown on one page of the game list.
        /// </summary>
        public const int GAME_COUNT_PER_PAGE = 9;

        public const string Internet17vee = "http://www.portal.example";

        /// 系统错误提示语
        public const string SystemErrorMessage = @"发生系统重大错误，系统即将关闭,请在Trace目录下查看log!";

        /// 键盘向上按键的编号
        public const int KeyUp = 24;
    }
}
namespace GameClient
{
    /// <summary>
    /// Explicit values let integer codes be cast directly to these members.
    /// </summary>
    internal enum ReturnCode
    {
        ///登录（1-登录）成功
        Success = 100,

        ///服务器无2号配置数据
        NoPaid = 200,
        ///系统错误
        SysError = 300,

        ///缺少Sid或其他请求必须参数
        LackParam = 301,

        //Md5验证CheckSum错误
        SignError = 302,

        //Sid过期
        OverDueSid = 303

    }
}
namespace GameClient
{
    /// 迷你板  枚举类
    public enum WirelessClienConnecttState
    {
        State_UnConnect,

        State_Connecting,

        State_Connected,
    }
}
namespace GameClient
{
    /// 用户信息
    public struct Userinfo
    {
        /// 用户名
        public string UserName;

        /// 密码
        public string PassWord;
    }
}
namespace GameClient
{
    /// 详细
    public class DetailGood
    {
        /// 错误码
        public int ErrorCode { get; set; }

        /// 游戏ID
        public string Goodsid { get; set; }

        /// 游戏名称
        public string Goodsname { get; set; }

        /// 游戏大图
        public string Goodsimage { get; set; }

        /// 游戏详细介绍
        public string Goodsdetailurl { get; set; }

        /// 游戏详细介绍
        public string Goodsdetail { get; set; }

        /// 游戏详细介绍
        public string Goodsintroduce { get; set; }
        //Android平台的启动配置文件压缩包存放全路径
        public string Androidconfigfile { get; set; }
        //mtk平台的启动配置文件压缩包存放全路径
        public string mtkconfigfile { get; set; }

        //Iphone平台的启动配置文件压缩包存放全路径
        public string iphoneconfigfile { get; set; }

    }
}
namespace GameClient
{
    /// 解决自动连接时  既会用于在UI线程进行 UI 更新操作
    /// 又具有在线程池中执行工作并且向主线程报告这些工作的进度所必需的非常简单并且有用的特性
    /// 所以  改用asyncOperation 代替 BackGroundWorker
    class AutoConnect
    {
        /// UDP协议监听端口
        private const int UDP_PORT = 54321;

        /// UDP委托  在主线程的工作
        private SendOrPostCallback ReceiveUdpMessage;

        /// AsyncOperation在工作线程开启UDP接收数据
        private AsyncOperation asyncOp;

        /// 开启接收数据的套接字
        private Socket mUdpSocket;

        /// 手机通告了自己的IP地址
        public event AutoConnectHandler OnAutoConnect;

        /// <summary>
        /// Receives the announced address as dotted IPv4 text.
        /// </summary>
        public delegate void AutoConnectHandler(string ip);

        /// 构造方法
        public AutoConnect()
        {
            // CreateOperation captures the current SynchronizationContext, so the instance must be
            // built on the UI thread for OnAutoConnect to run there.
            asyncOp = AsyncOperationManager.CreateOperation(null);
            ReceiveUdpMessage = new SendOrPostCallback(OnReceiveUdpMessage);
        }

        /// 开启UDP数据接收
        public void StartAutoConnect()
        {
            // Listens on every local interface; Bind throws if the port is already bound, for
            // example by a second StartAutoConnect call.
            IPEndPoint localEp = new IPEndPoint(IPAddress.Any, UDP_PORT);
            mUdpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp)
            {
                EnableBroadcast = true
            };
            mUdpSocket.Bind(localEp);
            // The 11-byte buffer holds the 7-byte header "cymevan" followed by a 4-byte payload.
            UdpReceiveState rs = new UdpReceiveState(mUdpSocket, new byte[11]);
            IPEndPoint iep = new IPEndPoint(IPAddress.Any, UDP_PORT);
            EndPoint tempRemoteEp = iep;
            // Starts the first receive; each later receive is re-armed inside UdpReceiveCallback,
            // which keeps the listening loop going.
            mUdpSocket.BeginReceiveFrom
                    (rs.b, 0, rs.b.Length, SocketFlags.None, ref tempRemoteEp,
                    new AsyncCallback(UdpReceiveCallback), rs);
        }

        /// 数据接收回调方法
        /// 异步操作状态 
        private void UdpReceiveCallback(IAsyncResult result)
        {
            // The same state object and buffer are reused for every datagram.
            UdpReceiveState rs = (UdpReceiveState)result.AsyncState;
            try
            {
                IPEndPoint iep = new IPEndPoint(IPAddress.Any, UDP_PORT);
                EndPoint tempRemoteEp = iep;
                // The sender endpoint is filled in here but not used; the address comes from the
                // payload.
                int received = rs.s.EndReceiveFrom(result, ref tempRemoteEp);

                // Only datagrams that fill the whole 11-byte buffer and do not start with 0 are
                // handled.
                if (received == rs.b.Length && rs.b[0] != 0)
                {
                    // Reads the first seven bytes as ASCII and compares them with the expected
                    // protocol header.
                    string header = Encoding.ASCII.GetString(rs.b, 0, 7);
                    if (!header.Equals("cymevan"))
                    {
                        mUdpSocket.BeginReceiveFrom
                                (rs.b, 0, rs.b.Length, SocketFlags.None, ref tempRemoteEp,
                                new AsyncCallback(UdpReceiveCallback), rs);
                        // Returning after re-arming keeps only one receive pending at a time;
                        // falling through would start a second one.
                        return;
                    }
                    byte[] address = new byte[4];
                    //去掉协议头，取后4个字节
                    new MemoryStream(rs.b) { Position = 7 }.Read(address, 0, 4);
                    //主线程工作
                    asyncOp.Post(ReceiveUdpMessage, address);
                }
                // Listens on for the next announcement.
                mUdpSocket.BeginReceiveFrom
                        (rs.b, 0, rs.b.Length, SocketFlags.None, ref tempRemoteEp,
                        new AsyncCallback(UdpReceiveCallback), rs);
            }
            catch (Exception)//网络问题导致UDP接收中断
            {
                // No new receive is started here, so any exception ends listening for good while
                // the socket stays bound.
                return;
            }
        }

        /// 主线程: 把4个字节的IPv4地址交给监听者
        private void OnReceiveUdpMessage(object arg)
        {
            // A four-byte array produces an IPv4 address, whose ToString gives the dotted form
            // passed to listeners.
            OnAutoConnect?.Invoke(new IPAddress((byte[])arg).ToString());
        }

        /// 存储接收数据的状态
        class UdpReceiveState
        {
            /// <summary>
            /// Receive buffer shared by all callbacks; shorter datagrams leave bytes from earlier
            /// ones behind, which is why the length check comes first.
            /// </summary>
            public byte[] b;
            public Socket s;
            public UdpReceiveState(Socket s, byte[] b)
            {
                this.s = s;
                this.b = b;
            }
        }
    }
}
