/*
 * Skin element that shows a time string as LED glyphs cut from one strip image. Paint passes the
 * image path and TimeString to SkinPainter.PaintLedNumber, which splits the strip into eleven
 * equal glyph columns and draws one per character from the element's top-left corner. The Status
 * setter raises SkinElementStatusChanged only on a real change, and status plays no part in how
 * this element is drawn.
 */
using System;
using System.Drawing;

namespace Pastime.SkinUnit
{
    public class LedElement :ISkinElement
    {
        private string image = string.Empty;
        private ContentAlignment align = ContentAlignment.MiddleLeft;
        /// <summary>
        /// Starts as "00:00"; characters that PaintLedNumber does not match are drawn with the '0'
        /// glyph, and a null string draws nothing.
        /// </summary>
        [NonSerialized]
        private string timeString = "00:00";
        public string TimeString
        {
            get { return timeString; }
            set { timeString = value; }
        }
        public ContentAlignment Align
        {
            get
            {
                return align;
            }
            set
            {
                align = value;
            }
        }
        public string Iamge
        {
            get { return image; }
            set { image = value; }
        }

        #region ISkinElement 成员

        public void Paint(System.Drawing.Graphics g)
        {
            SkinPainter.PaintLedNumber(g, Position, Iamge, timeString);
        }

        public string Name
        {
            get { return "LedElement"; }
        }

        private Position position;
        public Position Position
        {
            get { return position; }
            set { position = value; }
        }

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
            // Skips the raise when no handler is attached and the event is null.
            if (SkinElementStatusChanged != null)
            {
                SkinElementStatusChanged(this, arg);
            }
        }

        #endregion
    }
}
