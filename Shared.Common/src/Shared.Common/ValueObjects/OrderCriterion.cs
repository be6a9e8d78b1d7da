/*
 * One ordering key, as an expression, with its sort direction.
 */
using System.Linq.Expressions;

namespace Shared.Common.ValueObjects;

public sealed record OrderCriterion<TEntity>(Expression<Func<TEntity, object>> KeySelector, SortDirection Direction);
