using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SuperQr.Core.ScreenshotCtrl;
using Xunit;

namespace SuperQr.Tests
{
    /// <summary>
    /// The screen capture (截图) through WagScreenshot as WagUcQrDecodeFile creates it, driven by the
    /// mouse events and toolbar clicks a user would give it.
    /// </summary>
    public class ScreenshotTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        readonly WagScreenshot _frm = new WagScreenshot();

        public ScreenshotTests()
        {
            _frm.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            _frm.Close();
            _frm.Dispose();
        }

        static object Get(object o, string name)
        {
            FieldInfo field = o.GetType().GetField(name, Any);
            return field != null ? field.GetValue(o) : o.GetType().GetProperty(name, Any).GetValue(o);
        }

        void Mouse(string what, int x, int y)
        {
            typeof(WagScreenshot).GetMethod("OnMouse" + what, Any).Invoke(_frm, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        void Drag(int x1, int y1, int x2, int y2)
        {
            Mouse("Down", x1, y1);
            Mouse("Move", x2, y2);
            Mouse("Up", x2, y2);
        }

        // A toolbar click reaches WagDrawCtrl as the ToolStrip's ItemClicked.
        void Toolbar(string button)
        {
            object drawCtrl = Get(_frm, "wagDrawCtrl1");
            ToolStrip strip = (ToolStrip)Get(drawCtrl, "toolStrip");
            typeof(ToolStrip).GetMethod("OnItemClicked", Any).Invoke(strip, new object[] { new ToolStripItemClickedEventArgs((ToolStripItem)Get(drawCtrl, button)) });
        }

        int OperateCount => (int)Get(Get(_frm, "OperateManager"), "OperateCount");

        [Fact]
        public void AcceptGivesTheSelectedAreaWithTheDrawnRectangle()
        {
            Drag(200, 150, 320, 240);
            Toolbar("tsbtn_rectangle");
            ((ComboBox)Get(Get(_frm, "wagDrawStyle1"), "cbo_pen_width")).SelectedItem = "3";
            Drag(220, 170, 260, 200);
            Toolbar("tsbtn_accept");

            Bitmap image = (Bitmap)_frm.Image;
            Assert.Equal(DialogResult.OK, _frm.DialogResult);
            Assert.Equal(new Size(120, 90), image.Size);
            // The rectangle's left edge runs down x = 20 of the crop, in red at pen width 3.
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel(20, 185 - 150).ToArgb());
            // Away from the drawing the crop is the desktop capture, offset by the selection.
            Assert.Equal(((Bitmap)_frm.BackgroundImage).GetPixel(300, 230).ToArgb(), image.GetPixel(100, 80).ToArgb());
        }

        [Fact]
        public void UndoDropsTheLastDrawingFirstThenTheSelection()
        {
            Drag(200, 150, 320, 240);
            Toolbar("tsbtn_rectangle");
            Drag(220, 170, 260, 200);
            Drag(230, 180, 300, 230);

            Toolbar("tsbtn_undo");
            Assert.Equal(1, OperateCount);
            Assert.Equal(new Rectangle(220, 170, 40, 30), Get(((System.Collections.IList)Get(Get(_frm, "OperateManager"), "OperateList"))[0], "Data"));
            Toolbar("tsbtn_undo");
            Assert.Equal(0, OperateCount);
            Assert.True((bool)Get(_frm, "SelectedImage"));
            Toolbar("tsbtn_undo");
            Assert.False((bool)Get(_frm, "SelectedImage"));
            Assert.Equal(Rectangle.Empty, Get(_frm, "RectangleSelectImage"));
        }

        [Fact]
        public void ABackwardsDragIsNormalisedAndResizesFromTheGrabbedCorner()
        {
            Drag(320, 240, 200, 150);
            Assert.Equal(new Rectangle(200, 150, 120, 90), Get(_frm, "RectangleSelectImage"));

            // Hovering picks the bottom-right grip; dragging it keeps the top-left corner.
            Mouse("Move", 320, 240);
            Drag(320, 240, 400, 300);
            Assert.Equal(new Rectangle(200, 150, 200, 150), Get(_frm, "RectangleSelectImage"));
        }

        [Theory]
        [InlineData(322, 242, SizeGrip.BottomRight)] // a grip reaches 2 px beyond the frame
        [InlineData(260, 200, SizeGrip.All)]         // inside, off the grips: move the selection
        [InlineData(330, 250, SizeGrip.None)]
        public void HoveringPicksTheGripUnderTheCursor(int x, int y, SizeGrip expected)
        {
            Drag(200, 150, 320, 240);
            Mouse("Move", x, y);
            Assert.Equal(expected, Get(_frm, "SizeGrip"));
        }
    }
}
