/*
 * Holds a text item to draw: its string, font, rectangle and a completed flag. Text and font sit
 * in object fields and are cast back on read, and the parameterless constructor leaves every field
 * at its default.
 */
namespace SuperQr.Core.ScreenshotCtrl
{
    class DrawTextData
    {
        /// <summary>
        /// The setters only store strings here, so the cast in the getter holds, and it returns
        /// null while unset.
        /// </summary>
        object _text;
        object _font;
        System.Drawing.Rectangle _rectangle;
        bool _completed;

        public DrawTextData()
        {
        }

        public DrawTextData(string text, System.Drawing.Font font, System.Drawing.Rectangle textRect)
        {
            _text = text;
            _font = font;
            _rectangle = textRect;
        }

        public string Text
        {
            get
            {
                return (string)_text;
            }
            set
            {
                _text = value;
            }
        }

        public System.Drawing.Font Font
        {
            get
            {
                return (System.Drawing.Font)_font;
            }
            set
            {
                _font = value;
            }
        }

        public System.Drawing.Rectangle TextRect
        {
            get
            {
                return _rectangle;
            }
            set
            {
                _rectangle = value;
            }
        }

        /// <summary>
        /// Starts false in both constructors and changes only through this setter.
        /// </summary>
        public bool Completed
        {
            get
            {
                return _completed;
            }
            set
            {
                _completed = value;
            }
        }
    }
}
