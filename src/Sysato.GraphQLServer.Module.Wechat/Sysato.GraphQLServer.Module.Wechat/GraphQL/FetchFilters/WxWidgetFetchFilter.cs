/*
 * Filter hook for dynamic WxWidget fetches, registered as a scoped dependency. DoFilter returns
 * null for every entry, keyword included, leaving the queryable unused.
 */
using System.Linq;
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Wechat.GraphQL.Domain;
using Microsoft.EntityFrameworkCore;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Wechat.GraphQL.FetchFilters;

/// <summary>
/// 微信小程序部件获取过滤器
/// </summary>
public class WxWidgetFetchFilter: IGqlDynamicFetchFilter<WxWidget>, IScopedDependency
{
    /// <inheritdoc />
    public IQueryable<WxWidget>? DoFilter(IQueryable<WxWidget> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if (entry.Name == "keyword")
        {

            return null;
        }

        return null;
    }
}
