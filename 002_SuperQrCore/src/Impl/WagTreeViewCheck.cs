/*
 * A TreeView that swallows left double-clicks on a node's state image. A right-button press first
 * selects the node under the cursor, so right-clicks select nodes just as left-clicks do.
 */
using System;
using System.Windows.Forms;

namespace SuperQr.Core.Impl
{
    public class WagTreeViewCheck : TreeView
    {
        //处理WM_LBUTTONDBLCLK消息，禁止状态图标点击，并同步鼠标右键点击和左键点击
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0203)
            {
                TreeViewHitTestInfo tvt;
                // LParam packs the client x in its low 16 bits and y in its high bits, which
                // Point(int) unpacks.
                tvt = HitTest(new System.Drawing.Point((int)m.LParam));
                if (tvt != null && tvt.Location == TreeViewHitTestLocations.StateImage)
                {
                    m.Result = IntPtr.Zero;
                    return;
                }
            }

            if (m.Msg == 0x204)
            {
                TreeViewHitTestInfo tvt;
                tvt = HitTest(new System.Drawing.Point((int)m.LParam));
                if (tvt != null)
                {
                    this.SelectedNode = tvt.Node;
                }
            }

            base.WndProc(ref m);
        }
    }
}
