/*
 * Batches WxWidget lookups by Name rather than Id, so callers that hold only a widget's name
 * string can resolve the definition with one query per batch.
 */
using GreenDonut;
using Sysato.Module.Wechat.GraphQL.Domain;

namespace Sysato.Module.Wechat.GraphQL.DataLoaders;

public class WxWidgetByNameDataLoader : BatchDataLoader<string, WxWidget>
{
    private readonly IWechatGqlQueryProvider _repository;

    public WxWidgetByNameDataLoader(
        IWechatGqlQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override Task<IReadOnlyDictionary<string, WxWidget>> LoadBatchAsync(
        IReadOnlyList<string> keys,
        CancellationToken cancellationToken)
    {
        // Names are compared exactly as given, and two rows with the same Name make ToDictionary
        // throw, failing every lookup in that batch.
        return Task.FromResult((IReadOnlyDictionary<string, WxWidget>)_repository.GetLoaderQuery<WxWidget>(q => q.Where(x => keys.Contains(x.Name)).ToList()).ToDictionary(x => x.Name, x => x));
    }
}
