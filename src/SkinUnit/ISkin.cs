/*
 * Contract for a loaded skin: key colour, folder, name, main-window layout.
 */
namespace Pastime.SkinUnit
{
    public interface ISkin
    {
        string TransparentColor { get;set;}
        string RootDir { get;set;}
        string Name { get;set;}
        MainWindowSkin MainWindow { get; set; }

    }
}
