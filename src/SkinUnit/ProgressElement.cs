/*
 * Skin element for a progress bar: a fill image squeezed to a width proportional to ProgressValue
 * and a four-state thumb placed at the fill's end. Paint forwards the fill and thumb paths, the
 * clamped value and the status to SkinPainter.PaintProgressBar. Status changes raise
 * SkinElementStatusChanged only when the new value differs from the stored one.
 */
using System;
using System.Drawing;

namespace Pastime.SkinUnit
{
    public class ProgressElement : ISkinElement
    {
        private string barImage = string.Empty;
        private string thumbImage = string.Empty;
        private string fillImage = string.Empty;

        /// <summary>
        /// Starts at 0, which the painter turns into a zero-width fill with the thumb at the bar's
        /// start.
        /// </summary>
        [NonSerialized]
        private int progressValue = 0;
        public int ProgressValue
        {
            get { return progressValue; }
            set
            {
                // Clamps into 0 to 100 so the painter's percentage maths stays inside the fill
                // image: 150 is stored as 100, -5 as 0.
                if (value <= 0)
                {
                    value = 0;
                }
                else if (value >= 100)
                {
                    value = 100;
                }
                progressValue = value;
            }
        }

        #region ISkinElement 成员

        public string Name
        {
            get { return "ProgressElement"; }
        }

        private Position position;
        public Position Position
        {
            get { return position; }
            set { position = value; }
        }

        public void Paint(Graphics g)
        {

            // The painter draws the fill first and the thumb afterwards, so the thumb lands on top
            // of the fill.
            SkinPainter.PaintProgressBar(g, position, fillImage, thumbImage, progressValue, status);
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
            // Null when nothing subscribed, so the raise is skipped.
            if (SkinElementStatusChanged != null)
            {
                SkinElementStatusChanged(this, arg);
            }
        }
       

        #endregion

        public string BarImage
        {
            get
            {
                return barImage;
            }
            set
            {
                barImage = value;
            }
        }

        public string ThumbImage
        {
            get
            {
                return thumbImage;
            }
            set
            {
                thumbImage = value;
            }
        }

        public string FillImage
        {
            get
            {
                return fillImage;
            }
            set
            {
                fillImage = value;
            }
        }
    }
}
