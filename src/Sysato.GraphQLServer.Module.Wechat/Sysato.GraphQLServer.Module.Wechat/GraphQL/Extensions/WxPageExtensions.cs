using System.Threading.Tasks;
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Wechat.GraphQL.DataLoaders;
using Sysato.Module.Wechat.GraphQL.Domain;
using Microsoft.EntityFrameworkCore;
using HotChocolate;
using HotChocolate.Types;

namespace Sysato.Module.Wechat.GraphQL.Extensions;

/// <summary>
/// 微信小程序页面拓展
/// </summary>
[ExtendObjectType(typeof(WxPage))]
public class WxPageExtensions
{
    /// <summary>
    /// 获取关联小程序
    /// </summary>
    /// <param name="target"></param>
    /// <param name="loader"></param>
    /// <returns></returns>
    public async Task<WxApp?> GetWxApp(
        [Parent]WxPage target,
        WxAppDataLoader loader) =>
        await loader.LoadAsync(target.WxAppId);

}
