/*
 * Gives view models a Notify helper that raises PropertyChanged with the given property name for
 * bound views, and does nothing while nobody listens.
 */
using System.ComponentModel;

namespace Api
{
    /// <summary>
    /// 变更通知的VM基类
    /// </summary>
    public class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void Notify(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
