/*
 * Skin element that draws one slice of a four-state strip image at its position and reports status
 * changes. Paint passes the relative image path, the position and the current status to
 * SkinPainter.PaintSkinElement, which picks the quarter of the strip that matches the status and
 * stretches it over the position. Setting Status to a new value stores it and raises
 * SkinElementStatusChanged, while setting the same value again does nothing.
 */
using System;
using System.Drawing;

namespace Pastime.SkinUnit
{
    public class ExitElement:ISkinElement
    {
        private string image = string.Empty;
        /// <summary>
        /// id
        /// </summary>
        public string Name
        {
            get { return "ExitElement"; }
        }

        /// <summary>
        /// 皮肤元素的位置
        /// </summary>
        private Position position;
        public Position Position
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// 皮肤元素的绘图方法
        /// </summary>
        public void Paint(Graphics g)
        {
            SkinPainter.PaintSkinElement(g, position, image, status);
        }


        /// <summary>
        /// 皮肤元素的状态
        /// </summary>
        [NonSerialized]
        private ElementStatus status;

        public ElementStatus Status
        {
            get { return status; }
            set 
            {
                if (status != value)
                {
                    status = value;
                    OnSkinElementStatusChanged(new SkinElementStatusChangedArges(value));
                }
            }
        }

        public event SkinElementStatusChangedHandler SkinElementStatusChanged;

        protected void OnSkinElementStatusChanged(SkinElementStatusChangedArges arg)
        {
            // With no subscribers the event field is null, so raising is skipped.
            if (SkinElementStatusChanged != null)
            {
                SkinElementStatusChanged(this, arg);
            }
        }

        /// <summary>
        /// Path relative to SkinPainter.SkinRootDir; left empty, no file is found and the element
        /// draws nothing.
        /// </summary>
        public string Iamge
        {
            get { return image; }
            set { image = value; }
        }
    }
}
