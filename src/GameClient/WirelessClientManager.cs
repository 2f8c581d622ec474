/*
 * Keeps the wireless clients in a table keyed by the string given when each is added. Every
 * client's events go to one handler built for the detected processor architecture. Adding a client
 * registers that handler. Removing a client stops its connection, detaches the handler and drops
 * the table entry.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Remoting.Contexts;
using System.ServiceModel.Configuration;

namespace GameClient
{
    /// <summary>
    /// 网络客户端
    /// </summary>
    public class WirelessClientManager
    {
        #region 数据成员
        /// <summary>
        /// 设备列表
        /// </summary>
        private Hashtable mDeviceTable;

        /// <summary>
        /// 管理句柄
        /// </summary>
        private WirelessClientHandler mEventHander;
        #endregion

        #region 构造析构
        /// <summary>
        /// 构造函数
        /// </summary>
        public WirelessClientManager()
        {
            mDeviceTable = new Hashtable();

            // On an Unknown platform neither branch runs, and mEventHander stays null.
            if ((CommonFunction.GetPlatform() == CommonFunction.Platform.X86))
            {
                mEventHander = new WirelessClientHandler(CommonFunction.Platform.X86);
            }
            else if (CommonFunction.GetPlatform() == CommonFunction.Platform.X64)
            {
                mEventHander = new WirelessClientHandler(CommonFunction.Platform.X64);
            }
        }
        #endregion

        #region 添加设备
        /// <summary>
        /// 添加无线传感设备WIFI
        /// </summary>
        public WirelessClient AddMobilePhoneWIFI(string Key)
        {
            // A duplicate key returns null instead of a second client, so callers must check the
            // result.
            if (mDeviceTable.ContainsKey(Key))
            {
                return null;
            }
            
            WirelessClient newDevice = new WirelessClient(Key);

            //添加回调
            mDeviceTable.Add(Key, newDevice);
            newDevice.OnWirelessClientEvent += new WirelessClient.WirelessClientEventHandler(mEventHander.HandleWirelessClientEvent);

            return newDevice;
        }
        #endregion

        #region 删除设备
        /// <summary>
        /// 删除客户端
        /// </summary>
        public void RemoveDevice(WirelessClient wc)
        {
            // A pending attempt is cancelled, or a live connection closed, before the handler is
            // detached.
            if (wc.ConnectState==WirelessClienConnecttState.State_Connecting)
            {
                wc.CancelConnect();
            }
            else if(wc.ConnectState==WirelessClienConnecttState.State_Connected)
            {
                wc.Disconnect();
            }

            wc.OnWirelessClientEvent -= mEventHander.HandleWirelessClientEvent;

            // The entry is removed by the client's IP. That IP must equal the key it was added
            // under for the removal to take effect.
            mDeviceTable.Remove(wc.IP);
        }

        /// <summary>
        /// 删除所有客户端
        /// </summary>
        public void RemoveDevice()
        {
            // Only empties the table. The clients are neither disconnected nor detached from the
            // handler.
            mDeviceTable.Clear();
        }
        #endregion

        #region 获取设备列表
        /// <summary>
        /// 获取设备列表
        /// </summary>
        public List<WirelessClient> GetDevicesList()
        {
            // A new list is built on each call, so callers can change it without touching the
            // table. Hashtable gives no defined order.
            List<WirelessClient> devicesList = new List<WirelessClient>();

            foreach (WirelessClient wifi in mDeviceTable.Values)
            {
                devicesList.Add(wifi);
            }

            return devicesList;
        }

        public void UpdateKeyTranslater(String translator)
        {
            mEventHander.SetKeyTranslater(translator);
        }
        #endregion

   }
}
