/*
 * Skin element that draws a short label, a default stereo caption unless changed, inside its
 * position in the configured font, size and colour. Paint passes the text, the resolved Font,
 * FontSize, Color and a new default StringFormat to SkinPainter.PaintText, which quietly draws
 * nothing on failure. The Font getter swaps an empty or unusable stored family name for a fixed
 * default family. SkinElementStatusChanged is raised only when Status is set to a different value.
 */
using System;
using System.Drawing;

namespace Pastime.SkinUnit
{
    public class StereoElement : ISkinElement
    {
        /// <summary>
        /// Kept as text and converted to a Color inside PaintText each time the element paints.
        /// </summary>
        private string color = "#ff9014";
        private string font = string.Empty;
        private int fontSize = 12;
        private ContentAlignment align = ContentAlignment.MiddleLeft;
        [NonSerialized]
        private string text = "立体声";
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        #region ISkinElement 成员

        public string Name
        {
            get { return "StereoElement"; }
        }

        private Position position;
        public Position Position
        {
            get { return position; }
            set { position = value; }
        }

        public void Paint(Graphics g)
        {
            // Lives only for this call and is disposed once PaintText returns.
            StringFormat strFormate = new StringFormat();
            // Goes through the Font property, which substitutes the default family for an empty or
            // unusable name.
            SkinPainter.PaintText(g, position, text, Font, fontSize, FontStyle.Regular, color ,strFormate);
            strFormate.Dispose();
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
            // Skipped when no handler is attached and the event is null.
            if (SkinElementStatusChanged != null)
            {
                SkinElementStatusChanged(this, arg);
            }
        }
        #endregion

        public string Color
        {
            get { return color; }
            set { color = value; }

        }
        public string Font
        {
            get
            {
                // Example: an empty or null name yields the default family; a name that throws
                // while building the test font yields it too.
                if (string.IsNullOrEmpty(font))
                {
                    return "宋体";
                }
                else
                {
                    try
                    {
                        // This object is built only to test the name.
                        using (FontFamily family = new FontFamily(font))
                        {
                            new Font(family, 12).Dispose();
                        }
                    }
                    catch
                    {
                        return "宋体";
                    }
                    // Reached only when the test font was built without error, so the stored name
                    // is kept.
                    return font;
                }

            }
            set
            {
                font = value;
            }
        }
        /// <summary>
        /// Passed to the painter as the em size; zero or a negative size makes Font creation fail,
        /// and PaintText then draws no text.
        /// </summary>
        public int FontSize
        {
            get
            {
                return fontSize;
            }
            set
            {
                fontSize = value;
            }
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
    }
}
