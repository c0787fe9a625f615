using System.Collections.Generic;
using System.Linq;

namespace VelvaTro.BO
{
    /// <summary>
    /// A branch: its header, address, pick-up and drop-off information, shuttle and terminal.
    /// </summary>
    public class BranchBO
    {
        public string HeaderName { get; set; }

        public string HeaderImage { get; set; }

        public string FullAddress { get; set; }

        public DeliveryInfo PickUpDelivery { get; set; }

        public DeliveryInfo DropOffDelivery { get; set; }

        public bool AfterHours { get; set; }

        public bool IsAirport { get; set; }

        public bool HasShuttle { get; set; }

        public string RequestPhone { get; set; }

        public string TerminalMap { get; set; }

        public string TerminalInstruction { get; set; }
    }

    /// <summary>
    /// How a car is picked up or dropped off at a branch.
    /// </summary>
    public class DeliveryInfo
    {
        public string Label { get; set; }

        public string Description { get; set; }

        public List<string> Instructions { get; set; }

        public bool ShowInstructions => Instructions?.Any() == true;

        public bool DirectionAvailable { get; set; }
    }
}
