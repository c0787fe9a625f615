/*
 * Describes one menu entry and notifies bindings when its selection changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VelvaTro.Core.Constants;

namespace VelvaTro.Core.Navigation
{
    public class GrMenuItem : INotifyPropertyChanged
    {
        private bool _isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        public int Index { get; set; }

        public string Title { get; set; }

        public string IconSource { get; set; }

        public string IconSourceActive { get; set; }

        /// <summary>
        /// A view type for the flyout menu, a view-model type for the tabbed menu.
        /// </summary>
        public Type ViewType { get; set; }

        public PageType WrapperType { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Raises a change for IsSelected, IsActive and IsInactive on every set, even when
                // the value is the same, so views bound to either derived flag refresh together.
                _isSelected = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsActive));
                OnPropertyChanged(nameof(IsInactive));
            }
        }

        /// <summary>
        /// IsActive and IsInactive are read-only views of IsSelected and change only through its
        /// setter.
        /// </summary>
        public bool IsActive => IsSelected;

        public bool IsInactive => !IsSelected;

        private void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
