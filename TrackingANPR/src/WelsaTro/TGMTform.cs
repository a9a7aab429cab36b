using System.Reflection;
using System.Windows.Forms;

namespace WelsaTro
{
    class TGMTform
    {
        public static void SetDoubleBuffer(Control control)
        {
            // DoubleBuffered is protected on Control, so reflection sets it from outside the
            // control's class.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, true, null);
        }

        public static void UnselectDatagridview(DataGridView dgv)
        {
            dgv.ClearSelection();
            dgv.CurrentCell = null;
        }
    }
}
