/*
 * Holds one drawing step as plain data: operation type, color, pen width and an untyped payload,
 * each read and replaced through a property with no checks.
 */
namespace SuperQr.Core.ScreenshotCtrl
{
    class DrawObject
    {
        OperateType _operateType;
        System.Drawing.Color _color;
        /// <summary>
        /// Untyped, so readers must cast it to the type that goes with the operation type.
        /// </summary>
        object _objData;
        int _nPenWidth;

        public DrawObject()
        {
            // Only the width gets a starting value; color and operation type keep their defaults.
            _nPenWidth = 1;
        }

        public DrawObject(OperateType operateType, System.Drawing.Color color, int penWidth, object data)
        {
            _operateType = operateType;
            _color = color;
            _nPenWidth = 1;
            // The given width replaces the 1 set above without any check, so zero or negative
            // values are kept.
            _nPenWidth = penWidth;
            _objData = data;
        }

        public OperateType OperateType
        {
            get
            {
                return _operateType;
            }
            set
            {
                _operateType = value;
            }
        }

        public System.Drawing.Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }

        public int PenWidth
        {
            get
            {
                return _nPenWidth;
            }
            set
            {
                _nPenWidth = value;
            }
        }
        public object Data
        {
            get
            {
                return _objData;
            }
            set
            {
                _objData = value;
            }
        }
    }
}
