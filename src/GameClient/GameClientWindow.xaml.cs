/*
 * Main window of the game hall client. The constructor loads the skin, unpacks the per-user cache
 * on first run, creates the managers and builds two fixed grids of thumbnails. GameManager events
 * then fill those grids, and clicks page through them, open a category, or open a game's detail
 * page. A single wireless device can be added by typed IP or by auto-connect. Playing either
 * starts the game's executable directly, or, when a device is connected, first starts the game UI
 * on the device and launches after its completion event. mCurGameList decides whether the hall
 * pages categories or games, mCurPageIndex and mMyGameCurPage hold zero-based pages, and mGame is
 * the game that the bind and play buttons act on.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.ServiceModel;
using System.Timers;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;


namespace GameClient
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class GameClientWindow : Window
    {
        #region 变量定义
        /// <summary>
        /// Shared by every thumbnail and by this window; supplies categories, cached game lists, my
        /// games, ads, server config and sign-in state.
        /// </summary>
        private GameManager gm;
        /// <summary>
        /// Games of the open category, or null while the hall shows categories.
        /// RefreshGameListPanel sets it, EmptyGameHall clears it, and RefreshScrollBar and
        /// RefreshCurrentPage branch on it.
        /// </summary>
        private List<Game> mCurGameList;
        /// <summary>
        /// Last category node clicked; btnReturnList_Click reopens it when leaving a game's detail
        /// page.
        /// </summary>
        private MyTreeNodeBean mTreeNode;
        /// <summary>
        /// Holds the device list; every handler here reads or acts on element 0 only.
        /// </summary>
        private WirelessClientManager wcm;
        /// <summary>
        /// Created and started in Window_Loaded, after the game list handlers are attached.
        /// </summary>
        private AutoConnect mAutoConnect;
        /// <summary>
        /// Zero-based page of the hall grid, shared by category paging and game paging; reset to 0
        /// whenever the view switches between the two.
        /// </summary>
        private int mCurPageIndex;
        /// <summary>
        /// Zero-based page of the my games grid; reset to 0 when a list change leaves it past the
        /// last page.
        /// </summary>
        private int mMyGameCurPage;
        private string mAppPath;
        /// <summary>
        /// Game whose detail page is open; set at the end of Game_Click and used by the bind and
        /// play buttons.
        /// </summary>
        private Game mGame;
        /// <summary>
        /// Per-user application data folder joined with Constant.MessageFolder; passed to
        /// GameManager as its cache location.
        /// </summary>
        private string mCachePath;

        #endregion

        #region  Initial Funcation
        public GameClientWindow()
        {
            // Named elements exist only after InitializeComponent, so it has to run before
            // anything below touches them.
            InitializeComponent();
            // Any exception from here on goes to ManageError as a SystemError, which logs it,
            // shows a message and closes the window.
            try
            {
                #region Skin Setting
                // ChangeSkins swallows its own errors, so a missing skin leaves the window with
                // its existing resources instead of aborting startup.
                ChangeSkins(new Uri(Constant.DefaultSkin, UriKind.Relative));
                #endregion

                #region Initial Global Variaty
                mAppPath = AppDomain.CurrentDomain.BaseDirectory;

                // Create Cach Directory
                String appPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                mCachePath = appPath + Constant.MessageFolder;
                if (!Directory.Exists(mCachePath))
                {
                    // The archive beside the executable has the cache folder's name, "cymevan". The
                    // unzip runs only when the cache folder is missing, so a folder that already
                    // exists, even a partial one, is never refilled.
                    UnZipFloClass.unzip(mAppPath + "cymevan", mCachePath + "\\");
                }
                // GameManager has to exist before the thumbnails, because each one receives it.
                gm = new GameManager(mCachePath);
                wcm = new WirelessClientManager();
                mTreeNode = null;
                // The server config is fetched only when the service address is reachable;
                // otherwise it stays null until btnLand_Click asks for it again.
                if (CommonFunction.InternetCheckConnection(ServiceReference.Settings.Default.GameClient_ServiceReference_api_router_GameclientService, CommonFunction.FLAG_ICC_FORCE_CONNECTION, 0))
                {
                    gm.GetConfigAsync();
                }
                #endregion 

                // Exactly GAME_COUNT_PER_PAGE thumbnails are created once per grid. Paging never
                // adds or removes them; it reassigns their Category or Game, and
                // RefreshCategorysPanel and ShowGamePage index Children 0 to N-1 on that
                // assumption.
                for (int index = 0; index < Constant.GAME_COUNT_PER_PAGE; index++)
                {
                    GameThumbView thumb = new GameThumbView();
                    thumb.btnGame.Click += new RoutedEventHandler(Game_Click);
                    thumb.GameManager = gm;
                    gamelist.Children.Add(thumb);
                }
                // The my games grid starts with every slot empty (Game null) until
                // gm_OnMyGamesListChanged fills it.
                for(int index =0;index<Constant.GAME_COUNT_PER_PAGE;index++)
                {
                    GameThumbView thumb = new GameThumbView();
                    thumb.btnGame.Click += new RoutedEventHandler(Game_Click);
                    thumb.GameManager = gm;
                    thumb.Game = null;
                    mygamelist.Children.Add(thumb);
                }

                // gm.LoadAd fills the manager's ad, and the window's LoadAd then reads it through
                // GetAd, so the order matters.
                gm.LoadAd();
                LoadAd();
                // Startup state is the hall tab shown and the other two tabs hidden.
                Control_GameHall(true);  
                Control_MyGame(false);
                Control_MyDevice(false);
            }
            catch (Exception e)
            {
                ManageError(e.Message, Constant.StatusType.SystemError);
            }
        }

        /// <summary>
        /// The ad control is only assigned when GetAd returns one, so a null result leaves any
        /// earlier ad in place.
        /// </summary>
        private void LoadAd()
        {
            AdStand Ads = gm.GetAd();
            if (Ads != null)
            {
                this.localAd.Ad = Ads;
            }
        }
        private void GameClientWindow_KeyUp(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Appends the message with a timestamp to Trace\trace.log under the application folder,
        /// creating the folder if needed. A null or empty message skips logging, but the error type
        /// still decides the rest: SystemError and Win32Error show a modal message and close the
        /// window, other types only log.
        /// </summary>
        private void ManageError(string ErrorMessage, Constant.StatusType ErrorType)
        {
            if (ErrorMessage != null && !string.IsNullOrEmpty(ErrorMessage))
            {
                string tracePath = mAppPath + "\\Trace";
                // Collect the debug message. 
                string logPath = tracePath + "\\trace.log";
                if (!Directory.Exists(tracePath))
                {
                    Directory.CreateDirectory(tracePath);
                }

                // Save ErrorMessage to log file.
                StreamWriter sw = new StreamWriter(logPath, true, Encoding.Unicode);
                string StringDebug = DateTime.Now.ToString() + " " + ErrorMessage;
                sw.WriteLine(StringDebug);
                sw.Flush();
                sw.Close();
            }

            // Close The APP.
            if (Constant.StatusType.SystemError == ErrorType
                || Constant.StatusType.Win32Error == ErrorType)
            {
                Message message = new Message();
                message.SetMessage(Constant.SystemErrorMessage);
                message.Owner = this;
                message.ShowDialog();
                Close();
            }
        }

        /// <summary>
        /// Replaces every merged dictionary with the one loaded from the URI, so only one skin is
        /// active at a time. Any failure, in loading or in the cast, is ignored, and the current
        /// resources remain.
        /// </summary>
        private void ChangeSkins(Uri uil)
        {
            try
            {
                ResourceDictionary theme = Application.LoadComponent(uil) as ResourceDictionary;
                Collection<ResourceDictionary> curTheme = Resources.MergedDictionaries;
                if (curTheme.Count > 0)
                {
                    curTheme.Clear();
                }
                curTheme.Add(theme);
            }
            catch(Exception)
            {

            }
        }
        #endregion

        #region UI Chage
        /// <summary>
        /// Each Control_* method toggles a tab's normal button, its highlighted "current" button
        /// and its content panel; true shows the content. Tab handlers call all three with exactly
        /// one true, so one tab is open at a time.
        /// </summary>
        private void Control_GameHall(bool IsBtnShow)
        {
            if (IsBtnShow)
            {
                panelGameHallCurrent.Visibility = Visibility.Hidden;
                panelBtnGameHall.Visibility = Visibility.Visible;
                panelGameHall.Visibility = Visibility.Visible;
            }
            else
            {
                panelBtnGameHall.Visibility = Visibility.Hidden;
                panelGameHallCurrent.Visibility = Visibility.Visible;
                panelGameHall.Visibility = Visibility.Hidden;
            }
        }

        private void Control_MyGame(bool IsBtnShow)
        {
             if (IsBtnShow)
             {
                 panelMyGame.Visibility = Visibility.Visible;
                panelBtnMyGame.Visibility = Visibility.Visible;
                panelbtnMyGameCurrent.Visibility = Visibility.Hidden;
             }
             else
             {
                 panelBtnMyGame.Visibility = Visibility.Hidden;
                 panelbtnMyGameCurrent.Visibility = Visibility.Visible;
                 panelMyGame.Visibility = Visibility.Hidden;
             }
        }

        private void Control_MyDevice(bool IsBtnShow)
        {
            // Opening the device tab also shows the first device panel and syncs the device list
            // without clearing it.
            if (IsBtnShow)
            {
                panelBtnMyDeviceCurrent.Visibility = Visibility.Hidden;
                panelBtnMyDevice.Visibility = Visibility.Visible;
                panelMyDevice.Visibility = Visibility.Visible;
                panelFirstDevice.Visibility = Visibility.Visible;
                RefreshDeviceList(false);
                // With no device view the prompt text is set only if the text block is still
                // empty, so text written elsewhere is kept.
                if (connectList.Children.Count == 0)
                {
                    if (String.IsNullOrEmpty(textConnect.Text))
                        textConnect.Text = "             游戏大厅未连接任何体感游戏设备！\r\n\r\n" +
                                           "           请点击“手动连接”进行体感设备添加";

                }
                else
                {
                    labelConnect.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                panelBtnMyDevice.Visibility = Visibility.Hidden;
                panelBtnMyDeviceCurrent.Visibility = Visibility.Visible;
                panelMyDevice.Visibility = Visibility.Hidden;
            }
        }
        #endregion

        #region UI Action
        /// <summary>
        /// Runs once the window is shown: a second instance is refused first, then the game list
        /// handlers are attached and the list is loaded, then auto-connect starts.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Process[] halls = Process.GetProcessesByName("GameHall");
            // This process counts too when its name matches, so two or more means another instance
            // is already running.
            if (halls.Length >= 2)
            {
                Message newMessage = new Message();
                newMessage.SetMessage("17vee客户端已经开启,\r\n请先关闭客户端！");
                newMessage.Owner = this;
                newMessage.ShowDialog();
                Close();
                return;
            }
            // Handlers are attached before LoadGameList so any change event it raises reaches
            // them.
            gm.OnGameListChanged += new GameManager.GameListChangedHandler(gm_OnGameListChanged);
            gm.OnMyGamesListChanged +=new EventHandler(gm_OnMyGamesListChanged);
            gm.LoadGameList();
            // A phone that announces itself on the network is added and connected.
            mAutoConnect = new AutoConnect();
            mAutoConnect.OnAutoConnect += new AutoConnect.AutoConnectHandler(mAutoConnect_OnAutoConnect);
            mAutoConnect.StartAutoConnect();
        }

        /// <summary>
        /// Called with the announcing phone's IP; the new device is connected asynchronously and
        /// SetClient gives it a reference to this window.
        /// </summary>
        private void mAutoConnect_OnAutoConnect(string ip)
        {
            // As btnNext_Click: only one device is kept.
            if (wcm.GetDevicesList().Count > 0)
            {
                return;
            }
            WirelessClient newDevice = wcm.AddMobilePhoneWIFI(ip);
            newDevice.ConnectAsync();
            newDevice.SetClient(this);
        }

        /// <summary>
        /// A left-button press anywhere not handled by a child control drags the window; other
        /// buttons are ignored.
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            switch (e.ChangedButton)
            {
                case MouseButton.Left:
                    DragMove();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A new game list returns the hall to its first page of categories; the scroll bar uses
        /// the categories only while mCurGameList is null.
        /// </summary>
        private void gm_OnGameListChanged(object sender, EventArgs e)
        {
            mCurPageIndex = 0;
            RefreshScrollBar(gm.GetCategory());
            RefreshCategorysPanel(gm.GetCategory());           
        }

        /// <summary>
        /// Slot i on page p shows category p*N+i, N being GAME_COUNT_PER_PAGE. If N were 8 and the
        /// page 1, slots show categories 8 to 15, and slots past the end of the list get null.
        /// </summary>
        private void RefreshCategorysPanel(Categorys categorys)
        {
            for (int i = 0; i < Constant.GAME_COUNT_PER_PAGE; i++)
            {
                GameThumbView thumb = (gamelist.Children[i] as GameThumbView);
                int index = mCurPageIndex * Constant.GAME_COUNT_PER_PAGE + i;
                if ((categorys != null) &&
                    (index < categorys.Data.Count))
                {
                    thumb.Category = categorys.Data[index];
                }
                else
                {
                    thumb.Category = null;
                }
            }
        }
        /// <summary>
        /// 游戏列表发生改变时，刷新我的游戏列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gm_OnMyGamesListChanged(object sender, EventArgs e)
        {
            //刷新我的游戏列表
            List<Game> MyGames =  gm.GetMyGames();
            if (MyGames != null)
            {
                // Ceiling division: with 9 games and 8 per page, (9+7)/8 = 2 pages. Zero games
                // gives 0 pages, so any page index resets to 0, as it also does for a null list.
                int Page = (MyGames.Count + Constant.GAME_COUNT_PER_PAGE - 1) / Constant.GAME_COUNT_PER_PAGE;
                if (mMyGameCurPage >= Page)
                {
                    mMyGameCurPage = 0;
                }
            }
            else
                mMyGameCurPage = 0;
            RefreshMyGameListPanel();
            RefreshMyGameScrollBar();
        }

        /// <summary>
        /// Rebuilds the page dots on every call: one radio button per page when there is more than
        /// one page, the current one checked. An open category uses the lCurrnt/rCurrnt arrows, the
        /// category listing uses lPage/rPage; the categorys argument is read only while
        /// mCurGameList is null.
        /// </summary>
        private void RefreshScrollBar(Categorys categorys)
        {
            scrollbar.Children.Clear();
            if (mCurGameList != null)
            {
                int Page = (mCurGameList.Count + Constant.GAME_COUNT_PER_PAGE - 1) / Constant.GAME_COUNT_PER_PAGE;
                if (Page > 1)
                {
                    for (int i = 0; i < Page; i++)
                    {
                        RadioButton scollButton = new RadioButton();
                        // IsChecked is set before the Checked handler is attached, so marking the
                        // current page does not fire scrollBar_Checked.
                        if (i == mCurPageIndex)
                        {
                            scollButton.IsChecked = true;
                        }
                        scollButton.Tag = i;
                        scollButton.Style = (Style)FindResource("ScrollButton");
                        scollButton.Checked += new RoutedEventHandler(scrollBar_Checked);
                        scrollbar.Children.Add(scollButton);
                    }
                    // Each dot is given 21 units of width, so 3 pages make the bar 63 wide.
                    scrollbar.Width = Page * 21;
                    // The left arrow is hidden on the first page and the right arrow on the last.
                    // With 3 pages and index 2, left shows and right hides.
                    if (mCurPageIndex == 0)
                    {
                        lCurrntPageButton.Visibility = Visibility.Hidden;
                        if (Page > 1)
                        {
                            rCurrntPageButton.Visibility = Visibility.Visible;
                        }
                    }
                    else
                    {
                        if (Page > 1)
                        {
                            lCurrntPageButton.Visibility = Visibility.Visible;
                        }
                        if (Page == mCurPageIndex + 1)
                        {
                            rCurrntPageButton.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            rCurrntPageButton.Visibility = Visibility.Visible;
                        }
                    }
                }
                else
                {
                    lCurrntPageButton.Visibility = Visibility.Hidden;
                    rCurrntPageButton.Visibility = Visibility.Hidden;
                }
            }
            else if (categorys != null)
            {
                int Page = (categorys.Data.Count + Constant.GAME_COUNT_PER_PAGE - 1) / Constant.GAME_COUNT_PER_PAGE;
                if (Page > 1)
                {
                    for (int i = 0; i < Page; i++)
                    {
                        RadioButton scollButton = new RadioButton();
                        if (i == mCurPageIndex)
                        {
                            scollButton.IsChecked = true;
                        }
                        scollButton.Tag = i;
                        scollButton.Style = (Style)FindResource("ScrollButton");
                        scollButton.Checked += new RoutedEventHandler(scrollBar_Checked);
                        scrollbar.Children.Add(scollButton);
                    }
                    scrollbar.Width = Page * 21;
                    // Same arrow rule in one line each: with 3 pages, index 0 shows only the right
                    // arrow and index 2 shows only the left.
                    lPageButton.Visibility = mCurPageIndex > 0 ? Visibility.Visible : Visibility.Hidden;
                    rPageButton.Visibility = mCurPageIndex + 1 < Page ? Visibility.Visible : Visibility.Hidden;
                }
                else
                {
                    lPageButton.Visibility = Visibility.Hidden;
                    rPageButton.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// With a node, looks up the cached list whose key has the same CategoryId and makes it
        /// current. A later match overwrites an earlier one, and no match leaves mCurGameList
        /// unchanged. With null, it only redisplays the current page of mCurGameList.
        /// </summary>
        private void RefreshGameListPanel(MyTreeNodeBean treeNodeBean)
        {
            if (treeNodeBean != null)
            {
                submenu.Content = "游戏大厅 > " + treeNodeBean.CategoryName;
                foreach (MyTreeNodeBean treeNode in gm.GetGameListCacheFile().Keys)
                {
                    if (string.Compare(treeNode.CategoryId, treeNodeBean.CategoryId) == 0)
                    {
                        mCurGameList = gm.GetGameListCacheFile()[treeNode];
                    }
                }
            }
            ShowGamePage(gamelist, mCurGameList, mCurPageIndex);
        }

        private void RefreshMyGameListPanel()
        {
            ShowGamePage(mygamelist, gm.GetMyGames(), mMyGameCurPage);
        }

        /// <summary>
        /// Shared by the hall and my games grids: slot i on the given page shows games[page*N+i],
        /// and slots past the end or with a null list are cleared.
        /// </summary>
        private void ShowGamePage(Panel grid, List<Game> games, int page)
        {
            for (int i = 0; i < Constant.GAME_COUNT_PER_PAGE; i++)
            {
                GameThumbView thumb = (grid.Children[i] as GameThumbView);
                int index = page * Constant.GAME_COUNT_PER_PAGE + i;
                if ((games != null) &&
                    (index < games.Count))
                {
                    thumb.Game = games[index];
                }
                else
                {
                    thumb.Game = null;
                }
            }
        }

        /// <summary>
        /// Only dots are built for my games, with no arrows; one page or fewer leaves the bar
        /// empty.
        /// </summary>
        private void RefreshMyGameScrollBar()
        {
            //我的游戏 的  滚动条显示
            List<Game> Games = gm.GetMyGames();
            myGameScrollbar.Children.Clear();
            if(Games!= null)
            {
                int page = (Games.Count + Constant.GAME_COUNT_PER_PAGE - 1) / Constant.GAME_COUNT_PER_PAGE;
                if (page > 1)
                {
                    for (int i = 0; i < page; i++)
                    {
                        RadioButton scollButton = new RadioButton();
                        if (i == mMyGameCurPage)
                        {
                            scollButton.IsChecked = true;
                        }
                        scollButton.Tag = i;
                        scollButton.Style = (Style)FindResource("ScrollButton");
                        scollButton.Checked += new RoutedEventHandler(myGameScrollbar_Checked);
                        myGameScrollbar.Children.Add(scollButton);
                    }
                    myGameScrollbar.Width = page * 21;
                }
            }
        }
        /// <summary>
        /// The button's Tag holds its page index. The handler redraws only when that differs from
        /// the current page, so re-checking the same dot does nothing.
        /// </summary>
        private void scrollBar_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton scollButton = sender as RadioButton;

            if (mCurPageIndex != (int)scollButton.Tag)
            {
                mCurPageIndex = (int)scollButton.Tag;
                RefreshCurrentPage();
            }
        }
        private void myGameScrollbar_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton scollButton = sender as RadioButton;

            if (mMyGameCurPage != (int)scollButton.Tag)
            {
                mMyGameCurPage = (int)scollButton.Tag;
                RefreshMyGameListPanel();
            }
        }
        /// <summary>
        /// Switches the device tab from the first device panel to the IP entry boxes.
        /// </summary>
        private void btnAddDevice_Click(object sender, RoutedEventArgs e)
        {
            panelFirstDevice.Visibility = Visibility.Hidden;
            panelIpAddress.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Keeps at most one device view. clear removes the first view. Otherwise an existing view
        /// only refreshes its button, and when there is none a view is built for each device, with
        /// its remove button wired to btnRemoveConnect_Click.
        /// </summary>
        private void RefreshDeviceList(bool clear)
        {
            if (clear)
            {
                connectList.Children.RemoveAt(0);
                return;
            }
            if (connectList.Children.Count > 0)
            {
                ConnectView connectView = connectList.Children[0] as ConnectView;
                connectView.UpdateButton();
                return;
            }
            List<WirelessClient> DevicesList = wcm.GetDevicesList();
            if (DevicesList.Count == 0)
            {
                return;
            }
            foreach (WirelessClient device in DevicesList)
            {
                ConnectView connectView = new ConnectView();
                connectView.WirelessClient = device;
                connectView.ParentWindow = this;
                connectList.Children.Add(connectView);
                connectView.btnRemoveConnect.Click += new RoutedEventHandler(btnRemoveConnect_Click);
            }
        }

        private void btnRemoveConnect_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            // The device comes from the remove button's Tag, so that button has to carry its
            // WirelessClient.
            WirelessClient device = (WirelessClient)btn.Tag;
            panelFirstDevice.Visibility = Visibility.Visible;
            panelConnectSuccess.Visibility = Visibility.Hidden;
            panelConfirm.Visibility = Visibility.Hidden;
            // The device leaves the manager first, and its view is removed afterwards.
            wcm.RemoveDevice(device);
            RefreshDeviceList(true);
        }
        /// <summary>
        /// The clicked button's Tag decides the action: a category node opens that category's games
        /// at page 0, and anything else is cast to Game and opens its detail page.
        /// </summary>
        private void Game_Click(object sender, RoutedEventArgs e)
        {
            panelCurrentGameHall.Visibility = Visibility.Visible;
            panelGameHall.Visibility = Visibility.Hidden;
            if ((sender as Button).Tag is MyTreeNodeBean)
            {           
                mTreeNode = (MyTreeNodeBean)((Button)sender).Tag;
                mCurPageIndex = 0;
                RefreshGameListPanel(mTreeNode);
                // Called after mCurGameList is set, so the dots and arrows follow the game paging.
                RefreshScrollBar(null);
                
            }
            else
            {
                Game game = (Game)((Button)sender).Tag;
                // 2012/2/15 应该 更具商品ID 获取 详细商品信息
                if (CommonFunction.InternetCheckConnection(ServiceReference.Settings.Default.GameClient_ServiceReference_api_router_GameclientService, CommonFunction.FLAG_ICC_FORCE_CONNECTION, 0))
                {
                    // The goods detail is requested by numeric ID only when the service is
                    // reachable; SetGoodDetailWinodow then reads the detail file from the cache.
                    gm.GetDetailGood(Convert.ToInt32(game.ID));
                }
                SetGoodDetailWinodow(game);
                SpecificGame.Visibility = Visibility.Visible;
                canvasHall.Visibility = Visibility.Hidden;
                panelCurrentGameHall.Visibility = Visibility.Hidden;
                panelControl.Visibility = Visibility.Hidden;
                btnBindGame.IsEnabled = true;
                btnBindGame.Style = ((Style)this.Resources["BtnBindGame"]);

                // Whether the game's extension is already present decides the background, the play
                // button's state and style, and whether the operation image is shown.
                if (gm.IsGameExtExist(game.ID))
                {
                    this.Style = ((Style)this.Resources["StyleSpecificNextGameBackground"]);
                    panelProceduce.Visibility = Visibility.Hidden;
                    btnPlayGame.IsEnabled = true;
                    btnPlayGame.Style = ((Style)this.Resources["BtnCanPlayGame"]);
                    OperationImage.Source = game.OperationImage();
                }
                else
                {
                    OperationImage.Source = null;
                    this.Style = ((Style)this.Resources["StyleSpecificGameBackground"]);
                    btnPlayGame.IsEnabled = false;
                    btnPlayGame.Style = ((Style)this.Resources["BtnPlayGame"]);
                }

                // BitmapImage only accepts UriSource between BeginInit and EndInit; game.Image
                // must be an absolute URI or the Uri constructor throws.
                BitmapImage bi = new BitmapImage();
                bi.BeginInit();
                bi.UriSource = new Uri(game.Image, UriKind.Absolute);
                bi.EndInit();
                gameView.Source = bi;
                // Set last, once the page is ready; btnBindGame_Click and btnPlayGame_Click act on
                // this game.
                mGame = game;
            }
        }

        /// <summary>
        /// Reads games\&lt;ID&gt;\gooddetail.txt from the cache. Its text is passed through
        /// CommonFunction.Deserialize&lt;string&gt;, then parsed as JSON into DetailGood, which
        /// supplies the config download, the introduction text and, when non-empty, the operation
        /// image download. Without the file only the introduction is cleared.
        /// </summary>
        private void SetGoodDetailWinodow(Game game)
        {
            // Windows paths are case-insensitive, so "cymeVan" here is the same folder as the
            // "cymevan" cache created at startup.
            string DetailPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                                                         + "\\cymeVan\\games\\"+game.ID+"\\gooddetail.txt";
            // The progress panel is shown first; Game_Click and btnBindGame_Click hide it again
            // when the game can be played.
            panelProceduce.Visibility = Visibility.Visible;
            if (File.Exists(DetailPath))
            {
                string xmlCode = File.ReadAllText(DetailPath,Encoding.UTF8);
                JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
                DetailGood detailGood = jsonSerializer.Deserialize<DetailGood>(CommonFunction.Deserialize<string>(xmlCode));
                game.DownLoadConfigAsync(detailGood.Androidconfigfile);
                textIntroduction.Inlines.Clear();
                textIntroduction.Inlines.Add(detailGood.Goodsdetail);
                if (!string.IsNullOrEmpty(detailGood.Goodsintroduce))
                {
                    game.DownLoadOperationImageAsync(detailGood.Goodsintroduce);
                }
            }
            else
            {        
                textIntroduction.Inlines.Clear();
            }

        }
        #endregion

        private void Window_Closed(object sender, EventArgs e)
        {
            // Persists through GameManager on close; btnBindGame_Click uses the same call with a
            // game and false.
            gm.SaveMessage(null,true);
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnMin_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void btnGameHallCurrent_Click(object sender, RoutedEventArgs e)
        {
            panelGameHall.Visibility = Visibility.Visible;            
            panelCurrentGameHall.Visibility = Visibility.Hidden;
            Control_GameHall(true);
            Control_MyGame(false);
            Control_MyDevice(false);
            // Leaving an open category goes back to the category listing at page 0.
            EmptyGameHall();
            
        }

        private void btnMyDevice_Click(object sender, RoutedEventArgs e)
        {
            Control_MyDevice(true);
            Control_MyGame(false);
            Control_GameHall(false);
        }

        private void btnMyGameCurrent_Click(object sender, RoutedEventArgs e)
        {
            Control_MyGame(true);
            Control_GameHall(false);
            Control_MyDevice(false);
        }

        /// <summary>
        /// The right arrow is hidden on the last page by RefreshScrollBar, which keeps the
        /// incremented index within range.
        /// </summary>
        private void rCurrntPageButton_Click(object sender, RoutedEventArgs e)
        {
            mCurPageIndex += 1;
            RefreshCurrentPage();
        }

        /// <summary>
        /// The dots and arrows page the open category's games, or the categories when none is
        /// open.
        /// </summary>
        private void RefreshCurrentPage()
        {
            if (mCurGameList != null)
            {
                RefreshGameListPanel(null);
                RefreshScrollBar(null);
            }
            else
            {
                RefreshScrollBar(gm.GetCategory());
                RefreshCategorysPanel(gm.GetCategory());
            }
        }

        private void btnGameHall_Click(object sender, RoutedEventArgs e)
        {
            panelGameHall.Visibility = Visibility.Visible;
            panelCurrentGameHall.Visibility = Visibility.Hidden;
            EmptyGameHall();
        }

        /// <summary>
        /// Clearing mCurGameList switches paging back to categories; mTreeNode is kept, so
        /// btnReturnList_Click can still reopen it.
        /// </summary>
        private void EmptyGameHall()
        {
            submenu.Content = "";
            mCurGameList = null;
            mCurPageIndex = 0;
            RefreshScrollBar(gm.GetCategory());
            RefreshCategorysPanel(gm.GetCategory());
        }

        /// <summary>
        /// Lets the user choose the game's executable. An optional DefaultPath file beside the
        /// program supplies the starting folder. On OK the path is saved through gm and the detail
        /// page switches to its playable state.
        /// </summary>
        private void btnBindGame_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Filter = "Executable Files (exe) | *.exe";
            if (File.Exists(mAppPath + "DefaultPath"))
            {
                string path =File.ReadAllText(mAppPath + "DefaultPath", Encoding.UTF8);
                dlg.InitialDirectory = path;
            }
            bool? result = dlg.ShowDialog(this);
            if (result == true)
            {
                mGame.GameExe = dlg.FileName;
                gm.SaveMessage(mGame,false);
                btnPlayGame.IsEnabled = true;
                panelProceduce.Visibility = Visibility.Hidden;
                OperationImage.Source = mGame.OperationImage();
                this.Style = ((Style)this.Resources["StyleSpecificNextGameBackground"]);
                OperationImage.Visibility = Visibility.Visible;
                btnPlayGame.Style = ((Style)this.Resources["BtnCanPlayGame"]);
            }
        }

        /// <summary>
        /// The left arrow is hidden on the first page, so decrementing keeps the index at 0 or
        /// above.
        /// </summary>
        private void lCurrntPageButton_Click(object sender, RoutedEventArgs e)
        {
            mCurPageIndex -= 1;
            RefreshCurrentPage();
        }

        /// <summary>
        /// With no device, or a first device that is not connected, the executable starts directly.
        /// With a connected device the game config folder must exist; the game UI starts on the
        /// device, and the executable starts only in OnStartGameUICompleted.
        /// </summary>
        private void btnPlayGame_Click(object sender, RoutedEventArgs e)
        {
            List<WirelessClient> devices = wcm.GetDevicesList();
            if (devices.Count == 0 || devices[0].ConnectState != WirelessClienConnecttState.State_Connected)
            {
                try
                {
                    btnPlayGame.IsEnabled = false;
                    ProcessStartInfo info = new ProcessStartInfo();
                    info.FileName =mGame.GameExe;
                    // The working directory is the executable path up to its last backslash:
                    // C:\Games\X\run.exe gives C:\Games\X.
                    info.WorkingDirectory = mGame.GameExe.Substring(0, mGame.GameExe.LastIndexOf('\\'));
                    Process.Start(info);
                    btnPlayGame.IsEnabled = true;
                }
                catch (Exception )
                {
                    Message message = new Message();
                    message.SetMessage("游戏运行出现问题，\r\n请重新连接，\r\n运行游戏！！");
                    message.Owner = this;
                    message.ShowDialog();
                    btnPlayGame.IsEnabled =true;
                }
                
            }
            else
            {
                if (Directory.Exists(mGame.ConfigPath))
                {
                    mGame.LoadGameConfig();
                    // The button stays disabled until OnStartGameUICompleted re-enables it, which
                    // blocks a second start while the device is busy.
                    btnPlayGame.IsEnabled = false;
                    devices[0].OnStartGameUICompleted += new EventHandler(OnStartGameUICompleted);
                    devices[0].StartGameUIAsync(mGame);
                }
                else
                {
                    Message message = new Message();
                    message.SetMessage("请先下载游戏插件！");
                    message.Owner = this;
                    message.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Detaches itself first, so each StartGameUIAsync call launches the game once; removing a
        /// new delegate works because delegates compare by target and method. The key translator
        /// file must exist, and it is applied before the executable starts. Every branch re-enables
        /// the play button.
        /// </summary>
        private void OnStartGameUICompleted(object sender, EventArgs e)
        {
            WirelessClient device = (WirelessClient)sender;
            device.OnStartGameUICompleted -= new EventHandler(OnStartGameUICompleted);
            if (mGame.Translater != null && File.Exists(mGame.Translater))
            {
                try
                {
                    wcm.UpdateKeyTranslater(mGame.Translater);
                    ProcessStartInfo info = new ProcessStartInfo();
                    info.FileName = mGame.GameExe;
                    info.WorkingDirectory = mGame.GameExe.Substring(0, mGame.GameExe.LastIndexOf('\\'));
                    Process.Start(info);

                    btnPlayGame.IsEnabled = true;
                }
                catch (Exception)
                {
                    Message message = new Message();
                    message.SetMessage("游戏运行出现问题，\r\n请重新连接，\r\n运行游戏！！");
                    message.Owner = this;
                    message.ShowDialog();
                    btnPlayGame.IsEnabled = true;
                }
            }
            else
            {
                Message message = new Message();
                message.SetMessage("Config Error");
                message.Owner = this;
                message.ShowDialog();
                btnPlayGame.IsEnabled = true;
             }
                
        }
        private void btnDownLoadGame_Click(object sender, RoutedEventArgs e)
        {
            // Opens the payment confirmation dialog modally, sharing this window's resources.
            new ConfirmPaid(Resources){Owner = this}.ShowDialog();;
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            List<WirelessClient> devices = wcm.GetDevicesList();
#region local variaty
            WirelessClient newDevice = null;
            Message newMessage = null;
#endregion
            if (devices.Count > 0)
            {
                if (devices[0].ConnectState == WirelessClienConnecttState.State_Connecting)
                {
                    newMessage = new Message();
                    newMessage.SetMessage("正在连接请稍等！");
                    newMessage.Owner = this;
                    newMessage.ShowDialog();
                }
                else if (devices[0].ConnectState == WirelessClienConnecttState.State_UnConnect)
                {
                    newMessage = new Message();
                    newMessage.SetMessage("连接中断，请核实IP再次连接！");
                    newMessage.Owner = this;
                    newMessage.ShowDialog();
                    wcm.RemoveDevice(devices[0]);
                }
                else
                {
                    newMessage = new Message();
                    newMessage.SetMessage("目前软件只支持连接一个设备！");
                    newMessage.Owner = this;
                    newMessage.ShowDialog();
                }
                return;
            }
            if(String.IsNullOrEmpty(firstIp.Text) || String.IsNullOrEmpty(secondIp.Text) ||
               String.IsNullOrEmpty(thirdIp.Text) || String.IsNullOrEmpty(fourIp.Text))
            {
                newMessage = new Message();
                newMessage.SetMessage("请输入IP地址！");
                newMessage.Owner = this;
                newMessage.ShowDialog();
                return;
            }
            if (Convert.ToInt32(firstIp.Text) >= 255 ||
               Convert.ToInt32(secondIp.Text) >=255 ||
               Convert.ToInt32(thirdIp.Text)>=255  ||
               Convert.ToInt32(fourIp.Text) >=255 )
            {
                newMessage = new Message();
                newMessage.SetMessage("您输入的IP地址非法，\r\n请重新输入");
                newMessage.Owner = this;
                newMessage.ShowDialog();
                return;
            }
            newDevice = wcm.AddMobilePhoneWIFI(firstIp.Text + "."
                                                + secondIp.Text + "."
                                                + thirdIp.Text + "."
                                                + fourIp.Text);
            // A null result means the address was not accepted; the parameterless RemoveDevice
            // runs before the error message.
            if (newDevice != null)
            {
                newDevice.ConnectAsync();
                newDevice.SetClient(this);
                return;
            }
            wcm.RemoveDevice();
            newMessage = new Message();
            newMessage.SetMessage("请确认IP地址输入是否正确！");
            newMessage.Owner = this;
            newMessage.ShowDialog();
        }

        /// <summary>
        /// Switches to the success panel and reopens the device tab, which syncs the device list.
        /// </summary>
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            panelConfirm.Visibility = Visibility.Hidden;
            panelConnectSuccess.Visibility = Visibility.Visible;
            Control_MyDevice(true);
        }

        /// <summary>
        /// Leaves the detail page: the base style comes back and mTreeNode's games are redrawn at
        /// the current page, which was not reset.
        /// </summary>
        private void btnReturnList_Click(object sender, RoutedEventArgs e)
        {
            SpecificGame.Visibility = Visibility.Hidden;
            this.Style = (Style)this.Resources["StyleBaseBackground"];
            canvasHall.Visibility = Visibility.Visible;
            panelCurrentGameHall.Visibility = Visibility.Visible;
            panelControl.Visibility = Visibility.Visible;
            RefreshGameListPanel(mTreeNode);
            RefreshScrollBar(null);
        }

        private void btnMyInfoCurrent_Click(object sender, RoutedEventArgs e)
        {
            Message newMessage = new Message();
            newMessage.SetMessage("该功能暂未开放！");
            newMessage.Owner = this;
            newMessage.ShowDialog();
        }
        /// <summary>
        /// After three characters, focus moves on to the next box; the same rule runs for the
        /// second and third boxes.
        /// </summary>
        private void firstIp_TextChanged(object sender, TextChangedEventArgs e)
        {   
            if (((TextBox)sender).Text.Length ==3)
            {
                secondIp.Focus();
            }
        }

        private void secondIp_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (((TextBox)sender).Text.Length == 3)
            {
                thirdIp.Focus();
            }
        }

        private void thirdIp_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (((TextBox)sender).Text.Length == 3)
            {
                fourIp.Focus();
            }
        }

        /// <summary>
        /// Right at the end of a box moves to the next one; Left at the start moves to the previous
        /// one.
        /// </summary>
        private void firstIp_KeyUp(object sender, KeyEventArgs e)
        {
            if (firstIp.CaretIndex == ((TextBox)sender).Text.Length &&
                e.Key == Key.Right)
                secondIp.Focus();
        }
        private void secondIp_KeyUp(object sender, KeyEventArgs e)
        {
            // In an empty box the caret is at both 0 and the end, so the nested check lets Left
            // still move back.
            if (secondIp.CaretIndex == ((TextBox)sender).Text.Length)
            {
                if (e.Key == Key.Right)
                    thirdIp.Focus();
                else if (secondIp.CaretIndex == 0 && e.Key == Key.Left)
                    firstIp.Focus();
            }
            else if (secondIp.CaretIndex == 0 && e.Key == Key.Left)
            {
                firstIp.Focus();
            }
            
        }
        private void thirdIp_KeyUp(object sender, KeyEventArgs e)
        {
            if (thirdIp.CaretIndex == ((TextBox)sender).Text.Length)
            {
                if (e.Key == Key.Right)
                    fourIp.Focus();
                else if (thirdIp.CaretIndex == 0 && e.Key == Key.Left)
                    secondIp.Focus();
            }
            else if (thirdIp.CaretIndex == 0 && e.Key == Key.Left)
            {
                secondIp.Focus();
            }
        }
        private void fourIp_KeyUp(object sender, KeyEventArgs e)
        {
            if (fourIp.CaretIndex == 0 && e.Key == Key.Left)
                thirdIp.Focus();
        }

        private void CheckKeyDown(object sender, KeyEventArgs e)
        {
            // GetHashCode on an enum returns its underlying value, so it can be compared with Key
            // values cast to int. Only the top-row digits, the keypad digits, Tab, Backspace and
            // Delete get through; every other key is marked handled and never reaches the box.
            int keyCode = e.Key.GetHashCode();
            if ((keyCode >= (int)Key.D0) && (keyCode <= (int)Key.D9))
            {
                 return;
            }
            if (keyCode == (int)Key.Tab || keyCode == (int)Key.Back || keyCode == (int)Key.Delete)
            {
                return;
            }
            if ((keyCode >= (int)Key.NumPad0) && (keyCode <= (int)Key.NumPad9))
            {
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Opens the registration page in the default browser through the shell.
        /// </summary>
        private void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://shop.gamevendor.example/index.php?control=Users&action=registerf");
        }

        /// <summary>
        /// Refuses sign-in without a connection or without the server config. Otherwise it shows
        /// the modal sign-in dialog with this window's resources and gm, then reads the result from
        /// gm once the dialog closes.
        /// </summary>
        private void btnLand_Click(object sender, RoutedEventArgs e)
        {
            if (!CommonFunction.InternetCheckConnection(ServiceReference.Settings.Default.GameClient_ServiceReference_api_router_GameclientService, CommonFunction.FLAG_ICC_FORCE_CONNECTION, 0))
            {
                Message newMessage = new Message();
                newMessage.SetMessage("请查看网络是否连接！");
                newMessage.Owner = this;
                newMessage.ShowDialog();
                return;
            }
            // The server config is requested at startup when the service is reachable, and again
            // here while it is missing. Until it arrives, sign-in is refused.
            if (gm.GetConfig() == null)
            {
                gm.GetConfigAsync();
                Message newMessage = new Message();
                newMessage.SetMessage("正在取得服务器配置文件，\r\n请稍等！");
                newMessage.Owner = this;
                newMessage.ShowDialog();
                return;
            }
            Land land = new Land();
            land.SetResource(this.Resources);
            land.SetConfig(gm);
            land.Owner = this;
            land.ShowDialog();
            if (gm.GetUserinfo() != null)
            {
                UserInfo userInfo = gm.GetUserinfo();
                // Only a Success error code switches to the signed-in view and shows the user
                // name.
                if (userInfo.Errorcode == (int)ReturnCode.Success)
                {
                    ShowLanded(true);
                    labelUserId.Text = userInfo.UserName;
                }
            }
        }
        /// <summary>
        /// true swaps the sign-in and register buttons for the sign-out button and welcome labels;
        /// false restores them.
        /// </summary>
        private void ShowLanded(bool landed)
        {
            if (landed)
            {
                //登陆成功后
                btnLand.Visibility = Visibility.Hidden;
                btnRegister.Visibility = Visibility.Hidden;
                btnReturn.Visibility = Visibility.Visible;
                labelWelcomeBack.Visibility = Visibility.Visible;
                labelUserId.Visibility = Visibility.Visible;
            }
            else
            {
                //没登陆前
                btnLand.Visibility = Visibility.Visible;
                btnRegister.Visibility = Visibility.Visible;
                btnReturn.Visibility = Visibility.Hidden;
                labelWelcomeBack.Visibility = Visibility.Hidden;
                labelUserId.Visibility = Visibility.Hidden;
            }
        }
        private void btnReturn_Click(object sender, RoutedEventArgs e)
        {
            // Sign-out is sent asynchronously, and the view switches back at once without waiting
            // for a reply.
            gm.LogoutAsync();
            ShowLanded(false);
        }
        private void btnSysSetCurrent_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Only true does anything: it hides the info, device, my games and open category panels.
        /// </summary>
        private void Control_SysSetCurrent(bool IsBtnShow)
        {
            if (IsBtnShow)
            {
                panelMyInfo.Visibility = Visibility.Hidden;
                panelMyDevice.Visibility = Visibility.Hidden;
                panelMyGame.Visibility = Visibility.Hidden;
                panelCurrentGameHall.Visibility = Visibility.Hidden;
            }
        }
    }
}
