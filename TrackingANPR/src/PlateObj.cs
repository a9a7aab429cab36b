using System;
using System.Drawing;
using SOLLENEX;

namespace TrackingANPR
{
    /// <summary>
    /// A plate already reported, kept by FormMain for the duplicate check.
    /// </summary>
    public class PlateObj
    {
        public VehiclePlate plate;
        public Rectangle expandedRect;
        public DateTime timeCreate;
    }
}
