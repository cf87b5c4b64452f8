// Zalvero.Mvvm.Core: property change arguments named from a property expression.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Zalvero.Mvvm.Core
{
    public static class ObservableHelper
    {
        public static PropertyChangedEventArgs CreateArgs<T>(Expression<Func<T, object>> propertyExpression)
        {
            Expression body = propertyExpression.Body;
            if (body is UnaryExpression)
                body = ((UnaryExpression)body).Operand;
            return new PropertyChangedEventArgs(((MemberExpression)body).Member.Name);
        }
    }
}
