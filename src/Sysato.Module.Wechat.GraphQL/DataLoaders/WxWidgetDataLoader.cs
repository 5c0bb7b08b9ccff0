/*
 * Loads WxWidget rows by numeric Id in batches, alongside the by-name loader, which queries the
 * same entity keyed on Name.
 */
using GreenDonut;
using Sysato.Module.Wechat.GraphQL.Domain;

namespace Sysato.Module.Wechat.GraphQL.DataLoaders;

public class WxWidgetDataLoader : BatchDataLoader<long, WxWidget>
{
    private readonly IWechatGqlQueryProvider _repository;

    public WxWidgetDataLoader(
        IWechatGqlQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override Task<IReadOnlyDictionary<long, WxWidget>> LoadBatchAsync(
        IReadOnlyList<long> keys,
        CancellationToken cancellationToken)
    {
        // Each requested id maps to at most one widget, and ids without a row are left out of the
        // returned dictionary.
        return Task.FromResult((IReadOnlyDictionary<long, WxWidget>)_repository.GetLoaderQuery<WxWidget>(q => q.Where(x => keys.Contains(x.Id)).ToList()).ToDictionary(x => x.Id, x => x));
    }
}
