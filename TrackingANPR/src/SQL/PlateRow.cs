/*
 * Holds a list row's cell values, its checked state and the Plate it shows.
 */
namespace TrackingANPR.SQL
{
    public class PlateRow
    {
        public object[] Values;
        public bool IsChecked;
        public Plate plate;
    }
}
