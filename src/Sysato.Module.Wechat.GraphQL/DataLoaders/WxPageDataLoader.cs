/*
 * Does the same batching for WxPage rows keyed by Id, so many page lookups in one resolution pass
 * become a single query.
 */
using GreenDonut;
using Sysato.Module.Wechat.GraphQL.Domain;

namespace Sysato.Module.Wechat.GraphQL.DataLoaders;

public class WxPageDataLoader : BatchDataLoader<long, WxPage>
{
    private readonly IWechatGqlQueryProvider _repository;

    public WxPageDataLoader(
        IWechatGqlQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override Task<IReadOnlyDictionary<long, WxPage>> LoadBatchAsync(
        IReadOnlyList<long> keys,
        CancellationToken cancellationToken)
    {
        // The rows are matched before this returns, so the dictionary is wrapped in an already
        // completed task, and ids with no row are absent from it.
        return Task.FromResult((IReadOnlyDictionary<long, WxPage>)_repository.GetLoaderQuery<WxPage>(q => q.Where(x => keys.Contains(x.Id)).ToList()).ToDictionary(x => x.Id, x => x));
    }
}
