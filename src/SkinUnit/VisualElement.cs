/*
 * Describes a skin element that holds a position and a status and paints a fixed text string
 * instead of an image. Setting Status to a new value raises SkinElementStatusChanged with that
 * value, but painting ignores the status. FormMain keeps the arrow cursor over this type, and its
 * Name matches no click action.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Pastime.SkinUnit
{
    /// <summary>
    /// 界面元素类
    /// </summary>
    public class VisualElement:ISkinElement
    {

        #region 属性

        /// <summary>
        /// Only Left and Top are used when drawing. Right and Bottom matter only for the rectangle
        /// that FormMain.UpdateSkinElement repaints.
        /// </summary>
        private Position position;
        /// <summary>
        /// 获得界面元素位置
        /// </summary>
        public Position Position
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// Starts as Normal. NonSerialized leaves it out of runtime serialization.
        /// </summary>
        [NonSerialized]
        private ElementStatus status = ElementStatus.Normal;
        /// <summary>
        /// 界面元素状态
        /// </summary>
        public ElementStatus Status
        {
            get { return status; }
            set
            {
                // Equal values raise no event.
                if (status != value)
                {
                    status = value;
                    OnSkinElementStatusChanged(new SkinElementStatusChangedArges(status));
                }
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Synchronized on both accessors locks this instance.
        /// </summary>
        private SkinElementStatusChangedHandler skinElementStatusChanged;
        /// <summary>
        /// 界面元素状态改变
        /// </summary>
        public event SkinElementStatusChangedHandler SkinElementStatusChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                skinElementStatusChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                skinElementStatusChanged -= value;
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 激发界面元素状态改变
        /// </summary>
        /// <param name="arg"></param>
        protected void OnSkinElementStatusChanged(SkinElementStatusChangedArges arg)
        {
            if (skinElementStatusChanged != null)
            {
                skinElementStatusChanged(this, arg);
            }
        }
        #endregion

        #region ISkinElement 成员

        public void Paint(Graphics g)
        {
            // A 9-point font is created and then disposed on every paint. The text starts at the
            // element's top-left corner.
            using (Font f = new Font(new FontFamily("宋体"), 9))
            {
                g.DrawString("尚未实现", f, Brushes.Black, new PointF(position.Left, position.Top));
            }
        }
        public string Name
        {
            get { return "VisualElement"; }
        }

        #endregion
    }

}
