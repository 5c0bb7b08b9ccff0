/*
 * A page belongs to one app through WxAppId, and its Setting is kept as an opaque string.
 */
using Sysato.GraphQLServer.Abstractions;

namespace Sysato.Module.Wechat.GraphQL.Domain;

public class WxPage : AggregateRoot
{
    public string? Label { get; set; }

    public string? Code { get; set; }

    public long WxAppId { get; set; }

    public string? Setting { get; set; }

    public int Status { get; set; }
}
