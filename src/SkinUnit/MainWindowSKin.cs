/*
 * Holds one skin's main-window settings: the background image path and one element object per
 * control. Every element field is created at construction, so each property returns an object
 * unless a caller assigns null, and setters replace objects without checks. FormMain.LoadSkin
 * reads all 21 element properties into the list it paints and searches by pointer position.
 * FormMain_Paint loads Image relative to SkinPainter.SkinRootDir.
 */
using Pastime.SkinUnit;
namespace Pastime.SkinUnit
{
    /// <summary>
    /// 主窗体皮肤
    /// </summary>
    public class MainWindowSkin
    {
        #region 属性

        /// <summary>
        /// 皮肤图片的相对路径
        /// </summary>
        public string Image
        {
            // FormMain_Paint joins this to SkinPainter.SkinRootDir with the directory separator.
            // For example, "Blue\main.bmp" becomes SkinRootDir + "\Blue\main.bmp" on Windows.
            get { return image; }
            set { image = value; }
        }

        /// <summary>
        /// 获得图标皮肤
        /// </summary>
        public IconElement Icon
        {
            // Painted through SkinPainter.DrawIcon, so its Status does not change its look.
            get { return icon; }
            set { icon = value; }
        }

        /// <summary>
        /// 播放按钮皮肤
        /// </summary>
        public PlayElement Play
        {
            get { return play; }
            set { play = value; }
        }

        /// <summary>
        /// 暂停按钮皮肤
        /// </summary>
        public PauseElement Pause
        {
            get { return pause; }
            set { pause = value; }
        }

        /// <summary>
        /// 停止按钮皮肤
        /// </summary>
        public StopElement Stop
        {
            get { return stop; }
            set { stop = value; }
        }

        public NextElement Next
        {
            get { return next; }
            set { next = value; }
        }

        public PreviousElement Previous
        {
            get { return previous; }
            set { previous = value; }
        }

        public MuteElement Mute
        {
            get { return mute; }
            set { mute = value; }
        }

        public OpenElement Open
        {
            get { return open; }
            set { open = value; }
        }

        public EqualizerElement Eq
        {
            get { return eq; }
            set { eq = value; }
        }

        /// <summary>
        /// The property is named PalyList, and FormMain.LoadSkin reads it under that name.
        /// </summary>
        public PlayListElement PalyList
        {
            get { return palyList; }
            set { palyList = value; }
        }

        public LyricElement Lyric
        {
            get { return lyric; }
            set { lyric = value; }
        }

        /// <summary>
        /// Draws fixed text instead of an image, and FormMain keeps the arrow cursor over it.
        /// </summary>
        public VisualElement Visual
        {
            get { return visual; }
            set { visual = value; }
        }

        public MiniMizeElement MiniMize
        {
            get { return miniMize; }
            set { miniMize = value; }
        }

        public MiniModeElement MiniMode
        {
            get { return miniMode; }
            set { miniMode = value; }
        }

        /// <summary>
        /// FormMain closes when the element under a click has the Name "ExitElement".
        /// </summary>
        public ExitElement Exit
        {
            get { return exit; }
            set { exit = value; }
        }

        public ProgressElement Progress
        {
            get { return progress; }
            set { progress = value; }
        }

        public VolumeElement Volume
        {
            get { return volume; }
            set { volume = value; }
        }

        /// <summary>
        /// Info, Led, Stereo and Status are the types over which FormMain shows the arrow cursor
        /// instead of the hand.
        /// </summary>
        public InfoElement Info
        {
            get { return info; }
            set { info = value; }
        }

        public LedElement Led
        {
            get { return led; }
            set { led = value; }
        }

        public StereoElement Stereo
        {
            get { return stereo; }
            set { stereo = value; }
        }

        /// <summary>
        /// This Status is an element object. It is not an ElementStatus value like the elements'
        /// own Status properties.
        /// </summary>
        public StatusElement Status
        {
            get { return status; }
            set { status = value; }
        }

        #endregion

        #region 字段

        /// <summary>
        /// Empty until set. The joined path then ends in the separator alone.
        /// </summary>
        string image = string.Empty;
        /// <summary>
        /// All 21 elements are built here with the default Position, whose four edges are zero, and
        /// Normal status. UpdateSkinElement turns such an element into an empty rectangle until its
        /// edges are set.
        /// </summary>
        IconElement icon = new IconElement();
        PlayElement play = new PlayElement();
        PauseElement pause = new PauseElement();
        StopElement stop = new StopElement();
        NextElement next = new NextElement();
        PreviousElement previous = new PreviousElement();
        MuteElement mute = new MuteElement();
        OpenElement open = new OpenElement();
        EqualizerElement eq = new EqualizerElement();
        PlayListElement palyList = new PlayListElement();
        LyricElement lyric = new LyricElement();
        VisualElement visual = new VisualElement();
        MiniMizeElement miniMize = new MiniMizeElement();
        MiniModeElement miniMode = new MiniModeElement();
        ExitElement exit = new ExitElement();
        ProgressElement progress = new ProgressElement();
        VolumeElement volume = new VolumeElement();
        InfoElement info = new InfoElement();
        LedElement led = new LedElement();
        StereoElement stereo = new StereoElement();
        StatusElement status = new StatusElement();

        #endregion

    }

}
