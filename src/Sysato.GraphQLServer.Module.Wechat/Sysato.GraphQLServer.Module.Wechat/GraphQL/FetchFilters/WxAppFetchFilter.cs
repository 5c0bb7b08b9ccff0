/*
 * Filter hook for dynamic WxApp list fetches, registered as a scoped dependency. DoFilter yields
 * null for every entry, whether or not its name is keyword.
 */
using System.Linq;
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Wechat.GraphQL.Domain;
using Microsoft.EntityFrameworkCore;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Wechat.GraphQL.FetchFilters;

/// <summary>
/// 微信小程序列表获取过滤器
/// </summary>
public class WxAppFetchFilter: IGqlDynamicFetchFilter<WxApp>, IScopedDependency
{
    /// <inheritdoc />
    public IQueryable<WxApp>? DoFilter(IQueryable<WxApp> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if (entry.Name == "keyword")
        {

            return null;
        }

        return null;
    }
}
