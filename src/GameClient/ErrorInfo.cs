using System;
using System.Linq;

namespace GameClient
{
    public class ErrorInfo
    {

        /// <summary>
        /// Codes 101 to 108 are the error codes returned by the server.
        /// </summary>
        public const int ERROR_NO = 100;

        /// <summary>
        /// 用户名密码错误
        /// </summary>
        public const int ERROR_USER_OR_PASS = 101;

        /// <summary>
        /// 用户不存在
        /// </summary>
        public const int ERROR_USER_NOT_EXIST = 102;

        /// <summary>
        /// 积分不足
        /// </summary>
        public const int ERROR_POINT_NOT_ENOUGH = 103;

        /// <summary>
        /// 未登录用户
        /// </summary>
        public const int ERROR_USER_NOT_LOGIN = 104;

        /// <summary>
        /// 请求超时
        /// </summary>
        public const int ERROR_TIMEOUT = 105;

        /// <summary>
        /// 列表为空
        /// </summary>
        public const int ERROR_LIST_EMPTY = 106;

        /// <summary>
        /// 没有配置文件
        /// </summary>
        public const int ERROR_NO_CONFIG_FILE = 107;

        /// <summary>
        /// 存在该用户
        /// </summary>
        public const int ERROR_EXIST_USER = 108;

        /// <summary>
        /// 错误码
        /// </summary>
        private int mErrorCode;

        /// <summary>
        /// 错误码
        /// </summary>
        public int ErrorCode
        {
            get { return mErrorCode; }
            set { mErrorCode = value; }
        }

        /// <summary>
        /// 获取错误文字
        /// </summary>
        public string GetErrorString()
        {
            // Only 101 and 105 have their own text. Every other code, including 100, shows "未知错误".
            string rt = "未知错误";
            switch (mErrorCode)
            {
                case ERROR_USER_OR_PASS:
                    rt = "用户名或密码错误";
                    break;
                case ERROR_TIMEOUT:
                    rt = "请求超时，请稍后重试";
                    break;
            }
            return rt;
        }

        /// <summary>
        /// 是否是错误返回
        /// </summary>
        public static bool IsErrorCode(string result)
        {
            // This is a plain case-sensitive substring test, so any response containing
            // "ErrorCode" anywhere counts, and a null result throws.
            return result.Contains("ErrorCode");
        }
    }
}
