/*
 * Generic root-query resolvers for any entity with a long Id. One returns a filtered, Id-ordered
 * page of the entity plus the total match count, and the other returns a single entity by Id; both
 * read from the injected IGqlQueryProvider.
 */
using HotChocolate;
using Microsoft.EntityFrameworkCore;
using Moonlit.Data;
using Sysato.GraphQLServer.Abstractions;
using Sysato.GraphQLServer.GqlDynamicFetch;

namespace Sysato.GraphQLServer;

/// <summary>
/// 根查询, 由各模块拓展
/// </summary>
public class AppQuery
{
    /// <summary>
    /// 过滤, 计数, 按Id排序后取一页
    /// </summary>
    public async Task<PageResult<T>> QueryEntity<T>(
        GqlDynamicFetchInput input,
        IGqlQueryProvider query,
        GqlDynamicFetchFilter<T> filter) where T : class, IKeyObject<long>
    {
        // A null Filters list is treated as empty, so the query stays unfiltered.
        var queryable = filter.DoFilter(query.GetQuery<T>(), input.Filters ?? []);
        // Total is counted on the filtered query before paging, so it counts matches across all
        // pages; with page 2 and pageSize 1, Skip(1).Take(1) returns only the second row by Id.
        return new PageResult<T>
        {
            Total = await queryable.CountAsync(),
            Items = await queryable.OrderBy(x => x.Id)
                .Skip((input.Page - 1) * input.PageSize).Take(input.PageSize).ToListAsync()
        };
    }

    /// <summary>
    /// 按Id获取
    /// </summary>
    public async Task<T> QueryEntityById<T>(long id, IGqlQueryProvider query) where T : class, IKeyObject<long>
    {
        // A missing row becomes a GraphQL error whose message is the type name and the id, for
        // example "WxPage 99 not found".
        return await query.GetQuery<T>().FirstOrDefaultAsync(x => x.Id == id)
               ?? throw new GraphQLException($"{typeof(T).Name} {id} not found");
    }
}
