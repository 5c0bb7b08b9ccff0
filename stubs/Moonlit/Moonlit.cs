// Stand-in for the Moonlit framework, which no package registry serves: only the members this back end uses.

namespace Moonlit.Data
{
    /// <summary>
    /// 带主键的对象
    /// </summary>
    public interface IKeyObject<TKey>
    {
        TKey Id { get; }
    }
}

namespace Moonlit.Domain
{
    /// <summary>
    /// 领域实体
    /// </summary>
    public abstract class DomainEntity
    {
    }
}

namespace Moonlit.DependencyInjection
{
    /// <summary>
    /// 标记: 以其接口注册为 scoped 服务
    /// </summary>
    public interface IScopedDependency
    {
    }
}
