using System;
using System.Windows.Controls;

namespace GameClient
{
    /// <summary>
    /// Shows the service's ad picture, downloaded into the cache folder.
    /// </summary>
    public partial class StandAd : UserControl
    {
        private AdStand mAd;
        private string mFile;

        public StandAd()
        {
            InitializeComponent();
        }

        /// 广告
        public AdStand Ad
        {
            get { return mAd; }
            set
            {
                mAd = value;
                mFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Constant.MessageFolder
                    + "\\" + mAd.Adrimg.Substring(mAd.Adrimg.LastIndexOf('/') + 1);
                mAd.OnAdChanged += mAd_OnAdChanged;
                mAd.DownLoadFile(mFile);
            }
        }

        private void mAd_OnAdChanged(object sender, EventArgs e)
        {
            imageAd.Source = GameThumbView.LoadImage(mFile);
        }
    }
}
