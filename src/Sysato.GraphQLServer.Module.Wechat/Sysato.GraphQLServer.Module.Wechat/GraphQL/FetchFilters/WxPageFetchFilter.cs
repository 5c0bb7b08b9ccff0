/*
 * Narrows dynamic WxPage list fetches from filter entries. Only an entry named keyword produces a
 * query; any other name yields null.
 */
using System.Linq;
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Wechat.GraphQL.Domain;
using Microsoft.EntityFrameworkCore;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Wechat.GraphQL.FetchFilters;

/// <summary>
/// 微信小程序页面列表获取过滤器
/// </summary>
public class WxPageFetchFilter: IGqlDynamicFetchFilter<WxPage>, IScopedDependency
{
    /// <inheritdoc />
    public IQueryable<WxPage>? DoFilter(IQueryable<WxPage> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if (entry.Name == "keyword")
        {
            // A page matches when either Code or Label contains the value. For example, keyword
            // idx matches a page whose Code is idx_main even if its Label lacks it.
            return queryable.Where(x=>x.Code.Contains(entry.Value) || x.Label.Contains(entry.Value));
        }

        return null;
    }
}
