/*
 * Describes the open-file button of a skin: a fixed name, a position, an image file name and a
 * status. It paints by passing the position, image and status to SkinPainter.PaintSkinElement.
 * Setting Status to a new value raises SkinElementStatusChanged with that value, and setting the
 * same value again raises nothing.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Pastime.SkinUnit
{
    /// <summary>
    /// 打开文件按钮皮肤
    /// </summary>
    public class OpenElement : ISkinElement
    {
        #region 属性

        /// <summary>
        /// 获得打开文件按钮名称
        /// </summary>
        public string Name
        {
            // Identical for every instance. FormMain_MouseClick chooses actions by this string,
            // and it has no case for this value.
            get { return "OpenElement"; }
        }

        /// <summary>
        /// Edges in form client pixels. FormMain.UpdateSkinElement repaints an area Right minus
        /// Left wide and Bottom minus Top high.
        /// </summary>
        private Position position;
        /// <summary>
        /// 获得打开文件按钮界面元素位置
        /// </summary>
        public Position Position
        {
            get { return position; }
            set { position = value; }
        }
        #endregion

        #region ISkinElement 成员

        public void Paint(Graphics g)
        {
            SkinPainter.PaintSkinElement(g, position, image, status);
        }

        #endregion

        #region 事件

        /// <summary>
        /// Starts as Normal. NonSerialized keeps it out of runtime serialization.
        /// </summary>
        [NonSerialized]
        private ElementStatus status = ElementStatus.Normal;
        /// <summary>
        /// 打开文件按钮界面元素状态
        /// </summary>
        public ElementStatus Status
        {
            get { return status; }
            set
            {
                // Equal values are skipped, so FormMain's repeated MouseHover sets during movement
                // raise no events.
                if (status != value)
                {
                    status = value;
                    // Raised only after the field holds the new value, which handlers can read
                    // back from Status.
                    OnSkinElementStatusChanged(new SkinElementStatusChangedArges(status));
                }
            }
        }
        private SkinElementStatusChangedHandler skinElementStatusChanged;
        /// <summary>
        /// 打开文件按钮界面元素状态改变
        /// </summary>
        public event SkinElementStatusChangedHandler SkinElementStatusChanged
        {
            // Synchronized locks on this instance for both accessors.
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
        /// 激发打开文件按钮界面元素状态改变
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

        #region 皮肤

        /// <summary>
        /// Empty until set through Iamge. PaintSkinElement receives this value as the image name.
        /// </summary>
        private string image = string.Empty;

        public string Iamge
        {
            get { return image; }
            set { image = value; }
        }
        #endregion

    }
}
