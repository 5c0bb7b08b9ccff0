using Sysato.GraphQLServer.Abstractions;

namespace Sysato.Module.Wechat.GraphQL.Domain;

/// <summary>
/// 应用配置
/// </summary>
public class WxApp : AggregateRoot
{
    /// <summary>
    /// AppId
    /// </summary>
    public string? AppId { get; set; }

    /// <summary>
    /// AppSecret
    /// </summary>
    public string? AppSecret { get; set; }

    /// <summary>
    /// 凭证
    /// </summary>
    public string? JsapiTicket { get; set; }

    /// <summary>
    /// 显示名称
    /// </summary>
    public string? Label { get; set; }

    /// <summary>
    /// 公众号/小程序
    /// <see cref="MpWxApp"/>
    /// </summary>
    public int Type { get; set; }

    /// <summary>
    /// TokenRefreshTime below is nullable, so code reading both fields must handle a row that has
    /// this type set but no refresh time.
    /// </summary>
    public int TokenRefreshType { get; set; }

    /// <summary>
    /// 上次刷新时间
    /// </summary>
    public DateTime? TokenRefreshTime { get; set; }

    /// <summary>
    /// 状态; 
    /// <see cref="Statuses"/>
    /// </summary>
    public int Status { get; set; }
}
