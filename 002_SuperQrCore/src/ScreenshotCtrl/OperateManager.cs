/*
 * Keeps finished drawing operations in order, and Undo drops them from the end. OperateList
 * returns the live list itself, so callers see and can change the same entries that Undo and Clear
 * act on.
 */
using System;
using System.Collections.Generic;

namespace SuperQr.Core.ScreenshotCtrl
{
    /// <summary>
    /// 绘图操作记录，支持撤销
    /// </summary>
    class OperateManager : IDisposable
    {
        private List<DrawObject> _listOperate;

        public OperateManager()
        {
            // Starts with room for 100 entries and grows past that as needed.
            _listOperate = new List<DrawObject>(100);
        }

        public List<DrawObject> OperateList => _listOperate;

        public int OperateCount => _listOperate.Count;

        public void AddOperate(OperateType operateType, System.Drawing.Color color, int penWidth, object data)
        {
            _listOperate.Add(new DrawObject(operateType, color, penWidth, data));
        }

        /// <summary>
        /// 撤销最后一次操作
        /// </summary>
        public void Undo()
        {
            // Undo on an empty list does nothing.
            if (_listOperate.Count > 0)
            {
                _listOperate.RemoveAt(_listOperate.Count - 1);
            }
        }

        public void Clear()
        {
            _listOperate.Clear();
        }

        public void Dispose()
        {
            Clear();
        }
    }
}
