/*
 * Skin element for a volume slider drawn horizontally or vertically from a fill image and an
 * optional four-state thumb. Paint forwards the fill and thumb paths, the clamped VolumeValue,
 * Vertical and the status to SkinPainter.PainVolumnBar, which crops the fill to the volume's share
 * of its length. Status changes raise SkinElementStatusChanged only when the new value differs.
 */
using System;
using System.Drawing;

namespace Pastime.SkinUnit
{
    public class VolumeElement : ISkinElement
    {
        private string barImage = string.Empty;
        private string thumbImage = string.Empty;
        private string fillImage = string.Empty;
        /// <summary>
        /// False crops the fill from the left; true crops it from the bottom so the level rises
        /// upward.
        /// </summary>
        private bool vertical = false;

        /// <summary>
        /// Starts at 50, half the fill, and the setter keeps it in 0 to 100: 130 becomes 100 and
        /// -10 becomes 0.
        /// </summary>
        [NonSerialized]
        private int volumeValue = 50;
        public int VolumeValue
        {
            get { return volumeValue; }
            set
            {
                if (value <= 0)
                {
                    value = 0;
                }
                else if (value >= 100)
                {
                    value = 100;
                }
                volumeValue = value;
            }
        }

        public bool Vertical
        {
            get
            {
                return vertical;
            }
            set
            {
                vertical = value;
            }
        }

        #region ISkinElement 成员

        public string Name
        {
            get { return "VolumeElement"; }
        }

        private Position position;
        public Position Position
        {
            get { return position; }
            set { position = value; }
        }

        public void Paint(Graphics g)
        {
            SkinPainter.PainVolumnBar(g, Position, FillImage, ThumbImage, volumeValue, vertical, Status);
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
            // A null event means no subscribers, so the raise is skipped.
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

        /// <summary>
        /// May name a file that does not exist; the painter then draws the fill without a thumb.
        /// </summary>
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
