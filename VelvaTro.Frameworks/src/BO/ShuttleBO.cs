namespace VelvaTro.BO
{
    /// <summary>
    /// A booking's airport shuttle: whether it is requested and the minutes until it picks up.
    /// </summary>
    public class ShuttleBO
    {
        public bool Requested { get; set; }

        public int Minutes { get; set; }
    }
}
