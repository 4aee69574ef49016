/*
 * Checks ImageWindowCtrl in a shown 400 by 300 form with the control at 200 by 100: a repaint must
 * run both ordinary Paint handlers and actions registered through RegisterPaint, and AdaptWindow
 * must find a fitting zoom for an extreme aspect ratio.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperQr.Core.Impl;
using Xunit;

namespace SuperQr.Tests
{
    /// <summary>
    /// ImageWindowCtrl as the decode page shows a picture in it: SetImage, then AdaptWindow.
    /// </summary>
    public class ImageWindowTests : IDisposable
    {
        readonly Form _form = new Form { Size = new Size(400, 300) };
        readonly ImageWindowCtrl _window = new ImageWindowCtrl { Size = new Size(200, 100) };

        public ImageWindowTests()
        {
            _form.Controls.Add(_window);
            _form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        [Fact]
        public void PaintHandlersAndRegisteredPaintActionsDrawOverTheShownImage()
        {
            _window.SetImage(new Bitmap(100, 50));
            _window.AdaptWindow();
            bool handled = false, overlaid = false;
            _window.Paint += (sender, e) => handled = true;
            _window.RegisterPaint("overlay", g => overlaid = true);
            // Refresh paints at once; DoEvents then handles any queued messages.
            _window.Refresh();
            Application.DoEvents();
            Assert.True(handled);
            Assert.True(overlaid);
        }

        [Fact]
        public void AdaptWindowKeepsTheZoomPositiveForAnImageAHundredTimesTheControl()
        {
            _window.SetImage(new Bitmap(20000, 20));
            _window.AdaptWindow();
            // 20000 pixels wide fitted into 200 gives 200 / 20000 = 0.01, checked to six decimals;
            // the height fit, 100 / 20 = 5, is larger, so the smaller ratio is the one expected.
            Assert.Equal(0.01, _window.Ratio, 6);
        }
    }
}
