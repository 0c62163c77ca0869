using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Jalvabex.Sports
{
    /// <summary>
    /// 属性变更通知的基类：模型和视图模型都由此继承
    /// </summary>
    public class NotifyBaseModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the name of the property the lambda reads, e.g. () => Title.
        /// </summary>
        protected void NotifyPropertyChange<T>(Expression<Func<T>> property)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(((MemberExpression)property.Body).Member.Name));
            }
        }
    }
}
