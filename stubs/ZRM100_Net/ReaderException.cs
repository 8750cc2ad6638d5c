// Stand-in for the reader library ZRM100_Net and the reader device (see README): not the maker's code.
using System;

namespace ZRM100_Net
{
    /// <summary>
    /// 读写器操作失败时抛出的异常
    /// </summary>
    public class ReaderException : Exception
    {
        public const int ERROR_CMD_COMM_TIMEOUT = 0x01;
        public const int ERROR_CMD_RESP_FORMAT_ERROR = 0x02;
        public const int ERROR_NOT_OPENED = 0x10;
        public const int ERROR_INVALID_PARAM = 0x11;
        public const int ERROR_UPDATE_FRAME = 0x12;

        private readonly int m_errorCode;

        public ReaderException(int errorCode, string message)
            : base(message)
        {
            m_errorCode = errorCode;
        }

        public int ErrorCode
        {
            get { return m_errorCode; }
        }
    }
}
