/*
 * Describes one vehicle of an upgrade offer: its image, name, model, year text and other features.
 */
using System.Collections.Generic;

namespace VelvaTro.BO
{
    public class VehicleInfo
    {
        public string CarImage { get; set; }

        public string Name { get; set; }

        public string Model { get; set; }

        public string YearDescription { get; set; }

        public List<string> OtherFeatures { get; set; }
    }
}
