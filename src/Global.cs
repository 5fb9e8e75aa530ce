using System;

namespace Obremex.Download
{
    /// <summary>
    /// 程序全局信息
    /// </summary>
    public class Global
    {
        public static readonly Global Instance = new Global();

        // 被别处登录挤下线（只有会员的服务器会话会设置）
        public bool? IsOffLine;

        public string AppVersion
        {
            get { return Obremex.CommonLib.App.Global.config.getValue("app_version"); }
        }

        /// <summary>
        /// 会员卡到期日（授权服务未授予任何授权）
        /// </summary>
        public DateTime GetExpireDate()
        {
            return DateTime.MinValue;
        }
    }
}
