/*
 * Exception that carries a game error type and a message composed from a Windows API error code
 * and detail text.
 */
using System;

namespace GameClient
{
    public class GameException : Exception
    {
        private string mMessage = string.Empty;
        private Constant.StatusType mErrorType;

        /// <summary>
        /// 游戏错误信息
        /// </summary>
        public string GameErrorMessage { get { return mMessage; } }

        /// <summary>
        /// 游戏错误类型
        /// </summary>
        public Constant.StatusType GameErrorType { get { return mErrorType; } }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Message">错误ID</param>
        /// <param name="ErrorType">错误类型</param>
        /// <param name="InnerException">错误信息</param>
        public GameException(string Message, Constant.StatusType ErrorType,string InnerException)
        {
            // The text goes only into GameErrorMessage. The base Exception is not given it, so
            // Message keeps its default text.
            mMessage = "Windows API 错误，错误码为：" + Message + "\r\n";
            mMessage +="详细的错误信息为：" + InnerException;

            mErrorType = ErrorType;
        }
    }
}
