/*
 * Converts sort criteria between lambda key selectors and a plain property name plus direction, so
 * they can be serialized and rebuilt.
 */
using System.Linq.Expressions;
using Shared.Common.ValueObjects;

namespace Shared.Common;

public class SerializableOrderCriterion
{
    public string PropertyName { get; set; }
    public SortDirection Direction { get; set; }

    public SerializableOrderCriterion(string propertyName, SortDirection direction)
    {
        PropertyName = propertyName;
        Direction = direction;
    }

    public static SerializableOrderCriterion FromOrderCriterion<TEntity>(
        OrderCriterion<TEntity> orderCriterion)
    {
        var keySelector = orderCriterion.KeySelector;
        var direction = orderCriterion.Direction;

        // A value-type key boxed to object shows up as a Convert node around the member access,
        // e.g. x => x.Price gives Convert(x.Price), yielding "Price".
        if (keySelector.Body is UnaryExpression { Operand: MemberExpression unaryMemberExpression })
        {
            return new SerializableOrderCriterion(unaryMemberExpression.Member.Name, direction);
        }

        if (keySelector.Body is MemberExpression memberExpression)
        {
            return new SerializableOrderCriterion(memberExpression.Member.Name, direction);
        }

        // Anything other than a direct member access, such as a method call or arithmetic, cannot
        // be reduced to one name.
        throw new ArgumentException("Invalid expression form");
    }

    public static OrderCriterion<TEntity> ToOrderCriterion<TEntity>(
        SerializableOrderCriterion serializableCriterion)
    {
        var parameter = Expression.Parameter(typeof(TEntity), "entity");
        // Throws when TEntity has no property or field with that name.
        Expression propertyExpr = Expression.PropertyOrField(parameter, serializableCriterion.PropertyName);
        
        if (propertyExpr.Type.IsValueType)
        {
            // Boxing is required because the lambda must return object, which a bare value-type
            // body does not satisfy.
            propertyExpr = Expression.Convert(propertyExpr, typeof(object));
        }

        var lambda = Expression.Lambda<Func<TEntity, object>>(propertyExpr, parameter);
        return new OrderCriterion<TEntity>(lambda, serializableCriterion.Direction);
    }
}
