/*
 * Event data carrying the parsed transparent colour, set once in the constructor and read-only
 * afterwards.
 */
using System;
using System.Drawing;

namespace Pastime.SkinUnit
{
    public class TransparentKeyChangedArges : EventArgs
    {
        private Color transparentKey;

        public Color TansparentKey
        {
            get
            {
                return this.transparentKey;
            }
        }

        public TransparentKeyChangedArges(Color transparentKey)
        {
            this.transparentKey = transparentKey;
        }
    }
}
