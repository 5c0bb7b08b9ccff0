/*
 * End-to-end tests that post GraphQL queries to the fixture's in-process server and check the JSON
 * against the seeded rows: 2 apps, 3 pages, 3 page widgets and 2 widgets. They cover fetch and get
 * for each entity kind, filtering and paging, the not-found error, relation fields resolved
 * through data loaders, and the disposal of the context used by a loader query. IClassFixture
 * shares one fixture, and so one database, across every test in the class.
 */
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Sysato.Module.Wechat.GraphQL;
using Sysato.Module.Wechat.GraphQL.Domain;
using Xunit;

namespace Sysato.GraphQLServer.Module.Wechat.Tests;

public class WechatQueryTests : IClassFixture<WechatServerFixture>
{
    private readonly WechatServerFixture _server;

    public WechatQueryTests(WechatServerFixture server)
    {
        _server = server;
    }

    /// <summary>
    /// Returns each item's "code" from a fetch result, in response order.
    /// </summary>
    private static string[] Codes(JsonElement fetch) =>
        fetch.GetProperty("items").EnumerateArray().Select(x => x.GetProperty("code").GetString()!).ToArray();

    [Theory]
    [InlineData("wxApp", 2)]
    [InlineData("wxPage", 3)]
    [InlineData("wxPageWidget", 3)]
    [InlineData("wxWidget", 2)]
    public async Task FetchAndGetEachKind(string kind, int total)
    {
        // Doubled braces are literal braces in the interpolated string; kind "wxPage" yields the
        // aliased fields wxPageFetch and wxPageGet(id: 2).
        var data = (await _server.Query(
            $"{{ fetch: {kind}Fetch(input: {{ page: 1, pageSize: 10 }}) {{ total items {{ id }} }} get: {kind}Get(id: 2) {{ id }} }}"))
            .GetProperty("data");

        Assert.Equal(total, data.GetProperty("fetch").GetProperty("total").GetInt32());
        // The items are expected to be ids 1 through total in order, because fetch sorts by Id.
        Assert.Equal(Enumerable.Range(1, total),
            data.GetProperty("fetch").GetProperty("items").EnumerateArray().Select(x => x.GetProperty("id").GetInt32()));
        Assert.Equal(2, data.GetProperty("get").GetProperty("id").GetInt32());
    }

    [Fact]
    public async Task FiltersAndPaging()
    {
        var data = (await _server.Query("""
            {
              keyword: wxPageFetch(input: { page: 1, pageSize: 10, filters: [{ name: "keyword", value: "home" }] }) { total items { code } }
              ofApp: wxPageFetch(input: { page: 1, pageSize: 10, filters: [{ name: "wxAppId", value: "1" }] }) { total items { code } }
              secondPage: wxPageFetch(input: { page: 2, pageSize: 1, filters: [{ name: "wxAppId", value: "1" }] }) { total items { code } }
              notMine: wxAppFetch(input: { page: 1, pageSize: 10, filters: [{ name: "keyword", value: "none" }] }) { total }
            }
            """)).GetProperty("data");

        // keyword: code "home" or label "Posts at home"
        Assert.Equal(["home", "posts"], Codes(data.GetProperty("keyword")));
        // Pages home and cart belong to app 1, and are listed in Id order.
        Assert.Equal(["home", "cart"], Codes(data.GetProperty("ofApp")));
        // Total is still 2 on page 2 with pageSize 1, since counting happens before Skip and Take;
        // only "cart" is returned.
        Assert.Equal(2, data.GetProperty("secondPage").GetProperty("total").GetInt32());
        Assert.Equal(["cart"], Codes(data.GetProperty("secondPage")));
        // an entry that no filter takes and that names no property filters nothing
        Assert.Equal(2, data.GetProperty("notMine").GetProperty("total").GetInt32());
    }

    [Fact]
    public async Task UnknownIdIsAnError()
    {
        var result = await _server.Query("{ wxPageGet(id: 99) { id } }");

        // The message comes from the GraphQLException thrown when the Id is absent.
        Assert.Equal("WxPage 99 not found", result.GetProperty("errors")[0].GetProperty("message").GetString());
    }

    [Fact]
    public async Task RelationsThroughDataLoaders()
    {
        // Pages 1 and 2 belong to app 1 ("Shop") and page 3 to app 2 ("Blog").
        var pages = (await _server.Query("{ wxPageFetch(input: { page: 1, pageSize: 10 }) { items { wxApp { label } } } }"))
            .GetProperty("data").GetProperty("wxPageFetch").GetProperty("items").EnumerateArray()
            .Select(x => x.GetProperty("wxApp").GetProperty("label").GetString());
        Assert.Equal(["Shop", "Shop", "Blog"], pages);

        var widgets = (await _server.Query(
                "{ wxPageWidgetFetch(input: { page: 1, pageSize: 10 }) { items { wxPage { code } wxWidget { formName } } } }"))
            .GetProperty("data").GetProperty("wxPageWidgetFetch").GetProperty("items").EnumerateArray().ToArray();
        Assert.Equal(["home", "home", "cart"], widgets.Select(x => x.GetProperty("wxPage").GetProperty("code").GetString()));
        // The first two page widgets both refer to widget name "banner", so they resolve to the
        // same widget.
        Assert.Equal("BannerForm", widgets[0].GetProperty("wxWidget").GetProperty("formName").GetString());
        Assert.Equal("BannerForm", widgets[1].GetProperty("wxWidget").GetProperty("formName").GetString());
        // The third page widget names "missing", which matches no widget row, so the relation
        // resolves to null.
        Assert.Equal(JsonValueKind.Null, widgets[2].GetProperty("wxWidget").ValueKind);
    }

    [Fact]
    public void LoaderQueryReleasesItsContext()
    {
        using var scope = _server.Services.CreateScope();
        // Captures the IQueryable handed to the callback so it can be reused after the call
        // returns.
        IQueryable<WxApp>? used = null;
        var apps = scope.ServiceProvider.GetRequiredService<IWechatGqlQueryProvider>()
            .GetLoaderQuery<WxApp>(q => (used = q).ToList());

        Assert.Equal(2, apps.Count);
        // Running the captured query again throws ObjectDisposedException, which shows that the
        // context behind it was disposed when GetLoaderQuery returned.
        Assert.Throws<ObjectDisposedException>(() => used!.ToList());
    }
}
