using System.Drawing;

namespace TGMTcontrols
{
    /// <summary>A DefaultButton with a red look, for actions that remove data.</summary>
    public class DangerButton : DefaultButton
    {
        public DangerButton()
        {
            Inactive1 = Color.FromArgb(255, 192, 192);
            Inactive2 = Color.Red;
            Active1 = Color.FromArgb(255, 128, 128);
            Active2 = Color.FromArgb(192, 0, 0);
            Stroke = 0;
            ForeColor = Color.White;
        }
    }
}
