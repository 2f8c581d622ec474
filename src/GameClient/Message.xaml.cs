using System.Windows;

namespace GameClient
{
    /// <summary>
    /// Message.xaml 的交互逻辑
    /// </summary>
    public partial class Message : Window
    {
        public Message()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置提示文字
        /// </summary>
        public void SetMessage(string message)
        {
            textMessage.Text = message;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
