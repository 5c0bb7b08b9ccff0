using Sysato.GraphQLServer.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Sysato.Module.Wechat.GraphQL;

/// <summary>
/// 基础GraphQL数据访问上下文
/// </summary>
public class WechatAppDbContextReadonly: AppDbContextReadonly
{
    /// <inheritdoc />
    public WechatAppDbContextReadonly(DbContextOptions<WechatAppDbContextReadonly> dbContextOptions) : base(dbContextOptions)
    {
    }
}
