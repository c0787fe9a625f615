namespace VelvaTro.BO
{
    /// <summary>
    /// An insurance option of a check-in; its excess is the bond pre-authorised on the card.
    /// </summary>
    public class InsuranceInfo : BindableModel
    {
        private bool _isSelected;

        public string InsuranceName { get; set; }

        public decimal InsuranceCost { get; set; }

        public decimal Excess { get; set; }

        public decimal StandardExcess { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
