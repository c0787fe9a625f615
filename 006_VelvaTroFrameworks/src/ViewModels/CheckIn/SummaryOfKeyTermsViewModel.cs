using System.Collections.Generic;
using VelvaTro.BO;

namespace VelvaTro.Frameworks.ViewModels.CheckIn
{
    public class SummaryOfKeyTermsViewModel : ViewModelBase
    {
        private bool _isContinue;

        /// <summary>
        /// The view renders these once, when it is first bound.
        /// </summary>
        public IEnumerable<KeyTerm> Terms { get; set; } = new List<KeyTerm>();

        /// <summary>
        /// Set by the view once the terms are scrolled to the end.
        /// </summary>
        public bool IsContinue
        {
            get => _isContinue;
            set => SetProperty(ref _isContinue, value);
        }
    }
}
