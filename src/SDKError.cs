namespace FenvoVan.Core
{
    /// <summary>
    /// Values are explicit, so numbers that are stored or sent stay the same even if members are
    /// reordered in the source.
    /// </summary>
    public enum SDKErrorCode
    {
        /// <summary>
        /// 0 is also what a default-constructed SDKError holds in err.
        /// </summary>
        ErrorSuccess = 0,

        /// <summary>
        /// 已有进行中的操作
        /// </summary>
        ErrorHasInProgress = 1,

        /// <summary>
        /// 网络错误
        /// </summary>
        ErrorNetworkError = 2,
        NetworkHttpTimeoutError = 11,

        /// <summary>
        /// 用户取消操作
        /// </summary>
        ErrorUserCanceled = 3,

        /// <summary>
        /// 参数错误
        /// </summary>
        ErrorParameterError = 4,

        /// <summary>
        /// 未知错误
        /// </summary>
        ErrorUnknown = 5,

        /// <summary>
        /// 插件格式错误
        /// </summary>
        ErrorPluginMalformed = 6,

        /// <summary>
        /// 操作不支持
        /// </summary>
        ErrorNotSupported = 7,

        /// <summary>
        /// 渠道操作失败
        /// </summary>
        ErrorChannelError = 8,

        /// <summary>
        /// 未初始化
        /// </summary>
        ErrorNotInitialize = 9,

        /// <summary>
        /// 未登录
        /// </summary>
        ErrorNotLogin = 10,

        /// <summary>
        /// 目标对象不存在
        /// </summary>
        ErrorTargetNotFound = 12,

        /// <summary>
        /// 操作被延迟
        /// </summary>
        ErrorDelayed = 13,

        /// <summary>
        /// 未准备就绪
        /// </summary>
        ErrorNotReady = 14,
        ErrorAppleCredentialsRevoked = 15,
        NetworkTokenExpireError = 16,
        NetworkRefreshTokenExpireError = 17,
    }

    /// <summary>
    /// The parameterless constructor leaves err at ErrorSuccess, channelErrno at 0 and errmsg null.
    /// </summary>
    public class SDKError
    {
        public SDKErrorCode err;
        /// <summary>
        /// The raw code from the channel, kept alongside the shared err code.
        /// </summary>
        public int channelErrno;
        public string errmsg;

        public SDKError()
        {
        }

        public SDKError(SDKErrorCode errorNo, int channelErrorNo, string msg)
        {
            err = errorNo;
            channelErrno = channelErrorNo;
            errmsg = msg;
        }

        /// <summary>
        /// Doubled braces print literal ones, e.g. SDKError { err: ErrorUnknown, channelErrno: 3,
        /// errmsg: "x" }.
        /// </summary>
        public override string ToString()
        {
            return $"SDKError {{ err: {err}, channelErrno: {channelErrno}, errmsg: \"{errmsg}\" }}";
        }
    }
}
