using System.Windows.Forms;

namespace PopupTool
{
    /// <summary>
    /// 下拉框: a drop-down that hosts the control.
    /// </summary>
    public class Popup : ToolStripDropDown
    {
        public Popup(Control content)
        {
            Margin = Padding.Empty;
            Padding = Padding.Empty;
            AutoSize = false;
            Size = content.Size;
            var host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size };
            // Mono's host disposes the control it holds from its finalizer too, which fails once
            // the display is gone as the program ends; the control is shown again by later drop-downs.
            System.GC.SuppressFinalize(host);
            Items.Add(host);
        }
    }
}
