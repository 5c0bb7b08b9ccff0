/*
 * Resolves WxPageWidget rows by Id in batches, so fetching many widgets of a page costs one query
 * instead of one per id.
 */
using GreenDonut;
using Sysato.Module.Wechat.GraphQL.Domain;

namespace Sysato.Module.Wechat.GraphQL.DataLoaders;

public class WxPageWidgetDataLoader : BatchDataLoader<long, WxPageWidget>
{
    private readonly IWechatGqlQueryProvider _repository;

    public WxPageWidgetDataLoader(
        IWechatGqlQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override Task<IReadOnlyDictionary<long, WxPageWidget>> LoadBatchAsync(
        IReadOnlyList<long> keys,
        CancellationToken cancellationToken)
    {
        // ToDictionary keys each returned row by its Id and throws if two rows share an Id, which
        // would fail the whole batch.
        return Task.FromResult((IReadOnlyDictionary<long, WxPageWidget>)_repository.GetLoaderQuery<WxPageWidget>(q => q.Where(x => keys.Contains(x.Id)).ToList()).ToDictionary(x => x.Id, x => x));
    }
}
