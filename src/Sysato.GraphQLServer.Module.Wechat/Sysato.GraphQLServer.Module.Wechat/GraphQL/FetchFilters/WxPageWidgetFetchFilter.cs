/*
 * Filter hook for dynamic WxPageWidget fetches, registered as a scoped dependency. DoFilter
 * returns null for every entry, the keyword name included, and never uses the queryable.
 */
using System.Linq;
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Wechat.GraphQL.Domain;
using Microsoft.EntityFrameworkCore;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Wechat.GraphQL.FetchFilters;

/// <summary>
/// 微信小程序页面部件获取过滤器
/// </summary>
public class WxPageWidgetFetchFilter: IGqlDynamicFetchFilter<WxPageWidget>, IScopedDependency
{
    /// <inheritdoc />
    public IQueryable<WxPageWidget>? DoFilter(IQueryable<WxPageWidget> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if (entry.Name == "keyword")
        {

            return null;
        }

        return null;
    }
}
