/*
 * Builds and runs an ASP.NET Core host whose only endpoint is a Hot Chocolate GraphQL server over
 * a PostgreSQL database read through the Wechat module. The database is reached through a context
 * factory configured from the "Default" connection string. The module's query provider and one
 * fetch filter per entity kind are registered as scoped services. The schema is assembled from the
 * AppQuery root, the module's type extensions, object types and data loaders.
 */
using Microsoft.EntityFrameworkCore;
using Sysato.GraphQLServer;
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Wechat.GraphQL;
using Sysato.Module.Wechat.GraphQL.DataLoaders;
using Sysato.Module.Wechat.GraphQL.Domain;
using Sysato.Module.Wechat.GraphQL.Extensions;
using Sysato.Module.Wechat.GraphQL.FetchFilters;
using Sysato.Module.Wechat.GraphQL.Query;
using Sysato.Module.Wechat.GraphQL.Types;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddDbContextFactory<WechatAppDbContextReadonly>(options =>
    options.UseNpgsql(builder.Configuration.GetConnectionString("Default")));
builder.Services.AddScoped<IWechatGqlQueryProvider, WechatGqlQueryProvider>();
builder.Services.AddScoped<IGqlDynamicFetchFilter<WxApp>, WxAppFetchFilter>();
builder.Services.AddScoped<IGqlDynamicFetchFilter<WxPage>, WxPageFetchFilter>();
builder.Services.AddScoped<IGqlDynamicFetchFilter<WxPageWidget>, WxPageWidgetFetchFilter>();
builder.Services.AddScoped<IGqlDynamicFetchFilter<WxWidget>, WxWidgetFetchFilter>();
// Open generic registration, so every GqlDynamicFetchFilter<T> is built with all the
// IGqlDynamicFetchFilter<T> services registered for the same T, in the order they were registered.
builder.Services.AddScoped(typeof(GqlDynamicFetchFilter<>));

builder.Services.AddGraphQLServer()
    .AddQueryType<AppQuery>()
    .AddTypeExtension<AppQueryExtensions>()
    .AddTypeExtension<WxPageExtensions>()
    .AddTypeExtension<WxPageWidgetExtensions>()
    .AddType<WxAppObjectType>()
    .AddType<WxPageObjectType>()
    .AddType<WxPageWidgetObjectType>()
    .AddType<WxWidgetObjectType>()
    .AddDataLoader<WxAppDataLoader>()
    .AddDataLoader<WxPageDataLoader>()
    .AddDataLoader<WxPageWidgetDataLoader>()
    .AddDataLoader<WxWidgetDataLoader>()
    .AddDataLoader<WxWidgetByNameDataLoader>();

var app = builder.Build();
// MapGraphQL serves the schema at the default path "/graphql", which is where the test fixture
// posts its queries.
app.MapGraphQL();
app.Run();
