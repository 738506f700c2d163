/*
 * Gives the path of the Skin folder next to the executable, and creates that folder on each read
 * whenever it does not exist.
 */
using System.Windows.Forms;
using System.IO;

namespace Pastime
{
    public class Globals
    {
        static string skinRoot = Application.StartupPath + Path.DirectorySeparatorChar + "Skin";
        public static string SkinRoot
        {
            get { 
                if (!Directory.Exists(skinRoot))
                {
                    Directory.CreateDirectory(skinRoot);
                }

                return skinRoot; }
        }
    }
}
