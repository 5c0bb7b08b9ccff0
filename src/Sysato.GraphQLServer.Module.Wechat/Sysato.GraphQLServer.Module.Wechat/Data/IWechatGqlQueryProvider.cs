using Sysato.GraphQLServer.Abstractions;

namespace Sysato.Module.Wechat.GraphQL;

/// <summary>
/// Wechat模块的数据源
/// </summary>
public interface IWechatGqlQueryProvider : IGqlQueryProvider
{
}
