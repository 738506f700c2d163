/*
 * Carries the status an element has changed to. The value is fixed at construction and is
 * read-only for SkinElementStatusChanged handlers.
 */
using System;

namespace Pastime.SkinUnit
{
    /// <summary>
    /// 界面元素状态改变时的事件参数类
    /// </summary>
    public class SkinElementStatusChangedArges : EventArgs
    {
        private ElementStatus status;
        /// <summary>
        /// 界面元素状态
        /// </summary>
        public ElementStatus Status
        {
            // Returns the value passed to the constructor. The elements' Status setters pass the
            // new status here.
            get { return status; }
        }
        /// <summary>
        /// 界面元素状态改变时的事件参数类简单构造
        /// </summary>
        /// <param name="status">界面元素状态</param>
        public SkinElementStatusChangedArges(ElementStatus status)
        {
            this.status = status;
        }
    }
}
