/*
 * Batches WxApp lookups by Id: GreenDonut gathers the ids requested together and calls
 * LoadBatchAsync once, and each caller gets the row whose Id equals its key.
 */
using GreenDonut;
using Sysato.Module.Wechat.GraphQL.Domain;

namespace Sysato.Module.Wechat.GraphQL.DataLoaders;

public class WxAppDataLoader : BatchDataLoader<long, WxApp>
{
    private readonly IWechatGqlQueryProvider _repository;

    public WxAppDataLoader(
        IWechatGqlQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override Task<IReadOnlyDictionary<long, WxApp>> LoadBatchAsync(
        IReadOnlyList<long> keys,
        CancellationToken cancellationToken)
    {
        // One query with a Contains filter covers the whole batch, and ids with no matching row
        // are left out of the dictionary.
        return Task.FromResult((IReadOnlyDictionary<long, WxApp>)_repository.GetLoaderQuery<WxApp>(q => q.Where(x => keys.Contains(x.Id)).ToList()).ToDictionary(x => x.Id, x => x));
    }
}
