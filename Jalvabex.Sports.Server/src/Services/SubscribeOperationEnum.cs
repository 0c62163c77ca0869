using Jalvabex.Sports.Common.InversionofControl;

namespace Jalvabex.Sports.Server.Services
{
    /// <summary>
    /// 定义关注/取消 操作标志位
    /// </summary>
    public enum SubscribeOperationEnum
    {
        /// <summary>
        /// 取消关注
        /// </summary>
        Cancel,
        /// <summary>
        /// 发起关注
        /// </summary>
        Add
    }
}
