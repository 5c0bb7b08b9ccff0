using System.Threading.Tasks;
using Sysato.GraphQLServer;
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Wechat.GraphQL.Domain;
using Microsoft.EntityFrameworkCore;
using HotChocolate;
using HotChocolate.Types;

namespace Sysato.Module.Wechat.GraphQL.Query;

/// <summary>
/// 微信模块查询拓展
/// </summary>
[ExtendObjectType(typeof(AppQuery))]
public class AppQueryExtensions
{
    /// <summary>
    /// 动态查询 - WxApp
    /// </summary>
    /// <param name="appQuery"></param>
    /// <param name="input"></param>
    /// <param name="query"></param>
    /// <param name="filter"></param>
    /// <returns></returns>
    public async Task<PageResult<WxApp>> WxAppFetch(
        [Parent]AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service]IWechatGqlQueryProvider query,
        [Service]GqlDynamicFetchFilter<WxApp> filter) =>
        await appQuery.QueryEntity(input, query, filter);
    
    
    /// <summary>
    /// 动态查询 - WxApp
    /// </summary>
    /// <param name="appQuery"></param>
    /// <param name="id"></param>
    /// <param name="query"></param>
    /// <returns></returns>
    public async Task<WxApp> WxAppGet(
        [Parent]AppQuery appQuery,
        long id,
        [Service]IWechatGqlQueryProvider query) =>
        await appQuery.QueryEntityById<WxApp>(id, query);
    
    /// <summary>
    /// 动态查询 - WxPage
    /// </summary>
    /// <param name="appQuery"></param>
    /// <param name="input"></param>
    /// <param name="query"></param>
    /// <param name="filter"></param>
    /// <returns></returns>
    public async Task<PageResult<WxPage>> WxPageFetch(
        [Parent]AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service]IWechatGqlQueryProvider query,
        [Service]GqlDynamicFetchFilter<WxPage> filter) =>
        await appQuery.QueryEntity(input, query, filter);
    
    
    /// <summary>
    /// 动态查询 - WxPage
    /// </summary>
    /// <param name="appQuery"></param>
    /// <param name="id"></param>
    /// <param name="query"></param>
    /// <returns></returns>
    public async Task<WxPage> WxPageGet(
        [Parent]AppQuery appQuery,
        long id,
        [Service]IWechatGqlQueryProvider query) =>
        await appQuery.QueryEntityById<WxPage>(id, query);

    /// <summary>
    /// 动态查询 - WxPageWidget
    /// </summary>
    /// <param name="appQuery"></param>
    /// <param name="input"></param>
    /// <param name="query"></param>
    /// <param name="filter"></param>
    /// <returns></returns>
    public async Task<PageResult<WxPageWidget>> WxPageWidgetFetch(
        [Parent]AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service]IWechatGqlQueryProvider query,
        [Service]GqlDynamicFetchFilter<WxPageWidget> filter) =>
        await appQuery.QueryEntity(input, query, filter);
    
    
    /// <summary>
    /// 动态查询 - WxPageWidget
    /// </summary>
    /// <param name="appQuery"></param>
    /// <param name="id"></param>
    /// <param name="query"></param>
    /// <returns></returns>
    public async Task<WxPageWidget> WxPageWidgetGet(
        [Parent]AppQuery appQuery,
        long id,
        [Service]IWechatGqlQueryProvider query) =>
        await appQuery.QueryEntityById<WxPageWidget>(id, query);

    /// <summary>
    /// 动态查询 - WxWidget
    /// </summary>
    /// <param name="appQuery"></param>
    /// <param name="input"></param>
    /// <param name="query"></param>
    /// <param name="filter"></param>
    /// <returns></returns>
    public async Task<PageResult<WxWidget>> WxWidgetFetch(
        [Parent]AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service]IWechatGqlQueryProvider query,
        [Service]GqlDynamicFetchFilter<WxWidget> filter) =>
        await appQuery.QueryEntity(input, query, filter);
    
    
    /// <summary>
    /// 动态查询 - WxWidget
    /// </summary>
    /// <param name="appQuery"></param>
    /// <param name="id"></param>
    /// <param name="query"></param>
    /// <returns></returns>
    public async Task<WxWidget> WxWidgetGet(
        [Parent]AppQuery appQuery,
        long id,
        [Service]IWechatGqlQueryProvider query) =>
        await appQuery.QueryEntityById<WxWidget>(id, query);
    
    
    
}
