/*
 * Applies name/value filter entries to a query one after another, so they combine as AND. For each
 * entry, the module filters are tried in order, and the first one that returns a non-null query
 * wins. If no filter takes the entry, it becomes an equality test on a public property with that
 * name, matched ignoring case. An entry that names no property is skipped.
 */
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;

namespace Sysato.GraphQLServer.GqlDynamicFetch;

/// <summary>
/// 动态查询过滤: 先交给模块的过滤器, 无人处理且名称为实体属性时按相等过滤, 其余忽略
/// </summary>
public class GqlDynamicFetchFilter<T>
{
    private readonly IEnumerable<IGqlDynamicFetchFilter<T>> _filters;

    /// <inheritdoc />
    public GqlDynamicFetchFilter(IEnumerable<IGqlDynamicFetchFilter<T>> filters)
    {
        _filters = filters;
    }

    /// <summary>
    /// 应用所有过滤条件
    /// </summary>
    public IQueryable<T> DoFilter(IQueryable<T> queryable, IEnumerable<GqlDynamicFetchFilterEntry> entries)
    {
        foreach (var entry in entries)
        {
            // Select is lazy, so FirstOrDefault stops calling filters once one of them handles the
            // entry.
            queryable = _filters.Select(f => f.DoFilter(queryable, entry)).FirstOrDefault(q => q != null)
                        ?? FilterByProperty(queryable, entry);
        }

        return queryable;
    }

    private static IQueryable<T> FilterByProperty(IQueryable<T> queryable, GqlDynamicFetchFilterEntry entry)
    {
        var property = typeof(T).GetProperty(entry.Name,
            BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        if (property == null)
        {
            return queryable;
        }

        var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        // The string is converted with the invariant culture to the property's non-nullable type;
        // for example, "1" for wxAppId becomes a number, and text that cannot be converted throws.
        var value = Convert.ChangeType(entry.Value, type, CultureInfo.InvariantCulture);
        var x = Expression.Parameter(typeof(T), "x");
        // The constant is typed as the property's own type, nullable included, so Equal compares
        // matching types.
        var body = Expression.Equal(Expression.Property(x, property), Expression.Constant(value, property.PropertyType));
        return queryable.Where(Expression.Lambda<Func<T, bool>>(body, x));
    }
}
