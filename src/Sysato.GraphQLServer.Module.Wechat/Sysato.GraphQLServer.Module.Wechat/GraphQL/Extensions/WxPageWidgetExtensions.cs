using System.Threading.Tasks;
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Wechat.GraphQL.DataLoaders;
using Sysato.Module.Wechat.GraphQL.Domain;
using Microsoft.EntityFrameworkCore;
using HotChocolate;
using HotChocolate.Types;

namespace Sysato.Module.Wechat.GraphQL.Extensions;

/// <summary>
/// 微信小程序页面部件拓展
/// </summary>
[ExtendObjectType(typeof(WxPageWidget))]
public class WxPageWidgetExtensions
{
    /// <summary>
    /// 获取关联页面
    /// </summary>
    /// <param name="target"></param>
    /// <param name="loader"></param>
    /// <returns></returns>
    public async Task<WxPage?> GetWxPage(
        [Parent]WxPageWidget target,
        WxPageDataLoader loader) =>
        await loader.LoadAsync(target.WxPageId);

    /// <summary>
    /// 获取关联部件
    /// </summary>
    /// <param name="target"></param>
    /// <param name="loader"></param>
    /// <returns></returns>
    public async Task<WxWidget?> GetWxWidget(
        [Parent]WxPageWidget target,
        WxWidgetByNameDataLoader loader) =>
        await loader.LoadAsync(target.WidgetName);
}
