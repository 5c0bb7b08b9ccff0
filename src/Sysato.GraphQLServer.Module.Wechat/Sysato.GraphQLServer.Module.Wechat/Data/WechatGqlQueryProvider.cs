/*
 * Hands out read-only, untracked query roots over the Wechat read context to the GraphQL
 * resolvers. GetQuery builds on the context injected for the current scope. GetLoaderQuery instead
 * opens its own short-lived context from the factory, runs the caller's function on it and
 * disposes it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Sysato.GraphQLServer;
using Microsoft.EntityFrameworkCore;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Wechat.GraphQL;

/// <summary>
/// Wechat模块使用的IGqlQueryProvider
/// </summary>
public class WechatGqlQueryProvider: IWechatGqlQueryProvider, IScopedDependency
{
    /// <summary>
    /// Used only by GetLoaderQuery, which creates one fresh context per call.
    /// </summary>
    private readonly IDbContextFactory<WechatAppDbContextReadonly> _dbContextFactory;
    private readonly WechatAppDbContextReadonly _dbContextReadonly;
    
    /// <inheritdoc />
    public WechatGqlQueryProvider(
        IDbContextFactory<WechatAppDbContextReadonly> dbContextFactory,
        WechatAppDbContextReadonly dbContextReadonly
        )
    {
        _dbContextFactory = dbContextFactory;
        _dbContextReadonly = dbContextReadonly;
    }

    /// <inheritdoc />
    public IQueryable<TEntity> GetQuery<TEntity>() where TEntity : class
    {
        // AsNoTracking means returned entities are not tracked, so editing them and saving through
        // this context persists nothing.
        return _dbContextReadonly.Set<TEntity>().AsQueryable().AsNoTracking();
    }

    /// <inheritdoc />
    public IList<TEntity> GetLoaderQuery<TEntity>(Func<IQueryable<TEntity>, IList<TEntity>> fn)
        where TEntity : class
    {
        // The context is disposed when the method returns, so fn must materialize its rows into
        // the list before returning.
        using var dbContext = _dbContextFactory.CreateDbContext();
        return fn(dbContext.Set<TEntity>().AsQueryable().AsNoTracking());
    }
    
    
}
