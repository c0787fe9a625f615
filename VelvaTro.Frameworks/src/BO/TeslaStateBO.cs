namespace VelvaTro.BO
{
    /// <summary>
    /// The state of a Tesla booking's car as the car maker's server answers it.
    /// </summary>
    public class TeslaStateBO
    {
        public bool Locked { get; set; }

        public bool TrunkOpen { get; set; }

        public bool FrunkOpen { get; set; }

        public override string ToString()
        {
            return $"{(Locked ? "Locked" : "Unlocked")}, trunk {(TrunkOpen ? "open" : "closed")}, frunk {(FrunkOpen ? "open" : "closed")}";
        }
    }
}
