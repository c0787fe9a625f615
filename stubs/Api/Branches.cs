// Stand-in for the company's server: the branches area (pick-up and drop-off information, the
// airport shuttle, where to wait, the branches' contacts).
using System.Collections.Generic;

namespace VelvaTro.Api
{
    public partial class State
    {
        public List<Branch> Branches { get; set; } = new List<Branch>();
    }

    public class Branch
    {
        public string Id { get; set; }
        public string HeaderName { get; set; }
        public string HeaderImage { get; set; }
        public string FullAddress { get; set; }
        public Delivery PickUpDelivery { get; set; }
        public Delivery DropOffDelivery { get; set; }
        public bool AfterHours { get; set; }
        public bool IsAirport { get; set; }
        public bool HasShuttle { get; set; }
        public string RequestPhone { get; set; }
        public int ShuttleMinutes { get; set; }
        public string TerminalMap { get; set; }
        public string TerminalInstruction { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string ContactEmail { get; set; }
    }

    public class Delivery
    {
        public string Label { get; set; }
        public string Description { get; set; }
        public List<string> Instructions { get; set; } = new List<string>();
        public bool DirectionAvailable { get; set; }
    }
}
