using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace VelvaTro.BO
{
    /// <summary>
    /// The base of form models whose fields the views change while the form is bound.
    /// </summary>
    public abstract class BindableModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
