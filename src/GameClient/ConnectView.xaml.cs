/*
 * Shows one wireless client as a row with its IP, its name and a pair of connect and disconnect
 * buttons. Assigning WirelessClient fills the labels and subscribes to the client's view-change
 * event, which calls UpdateButton. Clicks call Connect or Disconnect, or show a wait message,
 * depending on the client's current state. ParentWindow supplies the owner for those message
 * dialogs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Threading;

namespace GameClient
{
    /// <summary>
    /// ConnectView.xaml 的交互逻辑
    /// </summary>
    public partial class ConnectView : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// 无线客户端
        /// </summary>
        private WirelessClient mWirelessClient;

        /// <summary>
        /// Owner for the modal message dialogs. If it is never set, the dialogs open without an
        /// owner.
        /// </summary>
        private GameClientWindow mParent;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ConnectView()
        {
            InitializeComponent();
        }

        public GameClientWindow ParentWindow { set { mParent = value; } }

        /// <summary>
        /// 无线客户端
        /// </summary>
        public WirelessClient WirelessClient
        {
            get { return mWirelessClient; }
            set
            {
                mWirelessClient = value;
                labelIp.Content = mWirelessClient.IP;
                labelName.Content = mWirelessClient.Name;
                // Stored on the remove button so whatever handles that button can read the client
                // from its Tag.
                btnRemoveConnect.Tag = mWirelessClient;
                mWirelessClient.OnConnectViewChange += new WirelessClient.ConnectViewChange(mWirelessClient_OnConnectViewChange);
            }
        }

        void mWirelessClient_OnConnectViewChange()
        {
            UpdateButton();
        }

        /// <summary>
        /// 连接与断开点击事件
        /// </summary>
        private void connectOrdis_Click(object sender, RoutedEventArgs e)
        {
            // Only one of the two buttons is visible at a time, and each branch sets both so they
            // stay mutually exclusive.
            if (mWirelessClient.ConnectState == WirelessClienConnecttState.State_Connected)
            {
                mWirelessClient.Disconnect();

                btnDisConnect.Visibility = Visibility.Collapsed;
                btnConnect.Visibility = Visibility.Visible;

            }
            else if (mWirelessClient.ConnectState == WirelessClienConnecttState.State_UnConnect)
            {
                // Connect returns false on failure. The buttons then fall back to the connect
                // state, and a modal message blocks until the user closes it.
                if (mWirelessClient.Connect())
                {
                    btnDisConnect.Visibility = Visibility.Visible;
                    btnConnect.Visibility = Visibility.Collapsed;
                }
                else
                {
                    btnDisConnect.Visibility = Visibility.Collapsed;
                    btnConnect.Visibility = Visibility.Visible;

                    Message tempMessage = new Message();
                    tempMessage.SetMessage("连接中断，请核实IP再次连接！");
                    tempMessage.Owner = mParent;
                    tempMessage.ShowDialog();
                }
            }
            else if (mWirelessClient.ConnectState == WirelessClienConnecttState.State_Connecting)
            {
                // While a connection attempt is pending, a click only shows a wait message and
                // changes nothing.
                Message tempMessage = new Message();
                tempMessage.SetMessage("正在连接请稍等！");
                tempMessage.Owner = mParent;
                tempMessage.ShowDialog();
                return;
            }
        }


        public void UpdateButton()
        {
            // Only the unconnected state is handled here, so a drop reported by the client resets
            // the buttons. Other states leave them as the click handler set them.
            if (mWirelessClient.ConnectState == WirelessClienConnecttState.State_UnConnect)
            {
                btnDisConnect.Visibility = Visibility.Collapsed;
                btnConnect.Visibility = Visibility.Visible;
            }
        }
    }
}
