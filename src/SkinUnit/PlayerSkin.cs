/*
 * Holds a skin's settings as an XML-serializable object and pushes two of them into shared
 * SkinPainter statics. The folder is pushed when RootDir is assigned, and the transparent key
 * whenever TransparentColor changes. Because those statics are shared, the last skin whose setters
 * run decides what SkinPainter uses.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Pastime.SkinUnit
{
    public delegate void TransparentKeyChangedHandler(ISkin skin, TransparentKeyChangedArges arg);

    public class PlayerSkin : ISkin
    {
        /// <summary>
        /// Default key is magenta; the setter raises no event for it, so SkinPainter.TransparentKey
        /// is set by PlayerSkinFactory on load, or here once a different value is assigned.
        /// </summary>
        private string transparentColor = "#ff00ff";
        private MainWindowSkin mainWindow = new MainWindowSkin();
        private string name = "Unkonwn";
        [NonSerialized]
        private string rootDir;
        
        #region Constructors

        public PlayerSkin()
        {

        }
 
        #endregion

        #region Properties

        public MainWindowSkin MainWindow
        {
            get
            {
                return this.mainWindow;
            }
            set
            {
                this.mainWindow = value;
            }
        }
        
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string RootDir
        {
            get
            {
                return this.rootDir;
            }
            set
            {
                this.rootDir = value;
                // Sets SkinPainter's shared root on every assignment, even when the value is
                // unchanged.
                SkinPainter.SkinRootDir = value;
            }
        }
 
        #endregion

        public string TransparentColor
        {
            get
            {
                return this.transparentColor;
            }
            set
            {
                // Assigning the same string does nothing. Otherwise the text is parsed, and
                // malformed text still raises the event, carrying Color.Empty.
                if (this.transparentColor != value)
                {
                    this.transparentColor = value;

                    Color c = Helper.GetColorFormColorString(value);
                    this.OnTransparentKeyChanged(new TransparentKeyChangedArges(c));
                }
            }
        }

        public event TransparentKeyChangedHandler TransparentKeyChanged;

        protected void OnTransparentKeyChanged(TransparentKeyChangedArges arg)
        {
            // SkinPainter is updated before subscribers run, so a handler that repaints already
            // sees the new key.
            SkinPainter.TransparentKey = arg.TansparentKey;

            if (this.TransparentKeyChanged != null)
            {
                this.TransparentKeyChanged(this, arg);
            }
        } 
    }
}
