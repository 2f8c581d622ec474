using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace GameClient
{
    /// <summary>
    /// One slot of a 9-slot grid. btnGame's Tag holds what the slot shows, a MyTreeNodeBean or a
    /// Game, for the window's Game_Click; an empty slot has no Tag and cannot be clicked.
    /// </summary>
    public partial class GameThumbView : UserControl
    {
        private Game mGame;
        private MyTreeNodeBean mCategory;

        public GameThumbView()
        {
            InitializeComponent();
        }

        /// 游戏管理器
        public GameManager GameManager { get; set; }

        /// 显示的游戏
        public Game Game
        {
            get { return mGame; }
            set
            {
                if (mGame != null)
                    mGame.OnGameChanged -= mGame_OnGameChanged;
                mGame = value;
                Show(value, value == null ? null : value.Name);
                if (mGame == null)
                    return;
                mGame.OnGameChanged += mGame_OnGameChanged;
                // A thumbnail already in the cache is shown without a new download.
                if (File.Exists(mGame.Image))
                    imageThumb.Source = LoadImage(mGame.Image);
                else
                    mGame.DownLoadImageAsync();
            }
        }

        /// 显示的分类
        public MyTreeNodeBean Category
        {
            get { return mCategory; }
            set
            {
                if (mCategory != null)
                    mCategory.OnCategoryChanged -= mCategory_OnCategoryChanged;
                mCategory = value;
                Show(value, value == null ? null : value.CategoryName);
                if (mCategory == null || string.IsNullOrEmpty(mCategory.CategoryImage))
                    return;
                mCategory.OnCategoryChanged += mCategory_OnCategoryChanged;
                string file = CategoryImageFile(mCategory);
                if (File.Exists(file))
                    imageThumb.Source = LoadImage(file);
                else
                    mCategory.DownLoadFile(file);
            }
        }

        /// <summary>
        /// Loads the picture into memory, so the file stays free for a later download.
        /// </summary>
        internal static BitmapImage LoadImage(string file)
        {
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.UriSource = new Uri(file, UriKind.Absolute);
            image.EndInit();
            return image;
        }

        private void Show(object item, string name)
        {
            btnGame.Tag = item;
            btnGame.IsEnabled = item != null;
            textName.Text = name;
            imageThumb.Source = null;
        }

        private static string CategoryImageFile(MyTreeNodeBean category)
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Constant.MessageFolder
                + "\\" + category.CategoryId + "_" + category.CategoryImage.Substring(category.CategoryImage.LastIndexOf('/') + 1);
        }

        private void mGame_OnGameChanged(object sender, EventArgs e)
        {
            // The slot may show something else by the time a download ends.
            if (btnGame.Tag == sender && !mGame.IsLoadingImage && File.Exists(mGame.Image))
                imageThumb.Source = LoadImage(mGame.Image);
        }

        private void mCategory_OnCategoryChanged(object sender, EventArgs e)
        {
            if (btnGame.Tag == sender)
                imageThumb.Source = LoadImage(CategoryImageFile(mCategory));
        }
    }
}
