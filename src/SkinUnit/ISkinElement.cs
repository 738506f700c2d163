/*
 * Defines the interaction states, the status-change callback and the paintable contract shared by
 * skin elements.
 */
using System;
using System.Drawing;

namespace Pastime.SkinUnit
{
    public enum ElementStatus
    {
        Normal,
        MouseHover,
        MouseDown,
        Disabled
    }

    public delegate void SkinElementStatusChangedHandler(ISkinElement skinElement, SkinElementStatusChangedArges arg);

    public interface ISkinElement
    {
        String Name
        {
            get;
        }

        /// <summary>
        /// Left, Top, Right and Bottom are read as edges, so the main window's hit test takes width
        /// as Right minus Left.
        /// </summary>
        Position Position
        {
            get;
            set;
        }

        ElementStatus Status
        {
            get;
            set;
        }

        void Paint(Graphics g);

        event SkinElementStatusChangedHandler SkinElementStatusChanged;
    }
}
