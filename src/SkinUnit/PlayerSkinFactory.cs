/*
 * Loads a skin by deserializing skin.xml from a folder into PlayerSkin, and saves a PlayerSkin
 * back to an XML file. Neither method throws to the caller. Loading returns null when the file is
 * missing or any step fails. Saving hands back the caught exception, or null on success.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Pastime.SkinUnit
{
    class PlayerSkinFactory
    {
        public static PlayerSkin CreateSkinFormDirectory(string directoryOfSkinFiles)
        {
            PlayerSkin tempSkin = null;
            string fileCfg = directoryOfSkinFiles + Path.DirectorySeparatorChar + "skin.xml";

            if (File.Exists(fileCfg))
            {
                StreamReader sr = null;

                try
                {
                    sr = new StreamReader(fileCfg);
                    XmlSerializer xmlSrz = new XmlSerializer(typeof(PlayerSkin));
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTD processing is refused and no resolver is set, so the document cannot
                    // pull in external entities or files.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    tempSkin = xmlSrz.Deserialize(XmlReader.Create(sr, settings)) as PlayerSkin;

                    if (tempSkin != null)
                    {
                        // Setting RootDir here also updates SkinPainter's shared root as a side
                        // effect of loading; the key colour is set too, since the TransparentColor
                        // setter raises nothing for the default magenta.
                        tempSkin.RootDir = directoryOfSkinFiles;
                        SkinPainter.TransparentKey = Helper.GetColorFormColorString(tempSkin.TransparentColor);
                    }
                }
                catch
                {
                    return null;
                }
                finally
                {
                    // This close runs on success and also on the early return from the catch
                    // block.
                    if (sr != null)
                    {
                        sr.Close();
                    }
                }
            }//end if
            return tempSkin;
        }

        /// <summary>
        /// 创建皮肤文件
        /// </summary>
        public static Exception CreateSkinConfigFile(PlayerSkin skin, string pathToSave)
        {
            StreamWriter sw = null;
            try
            {
                // Passing false overwrites any existing file rather than appending to it.
                sw = new StreamWriter(pathToSave, false);
                XmlSerializer xmlSrz = new XmlSerializer(typeof(PlayerSkin));
                xmlSrz.Serialize(sw, skin);
            }
            catch (Exception exception)
            {
                // Callers must check the return value, since failures are reported this way
                // instead of being thrown.
                return exception;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            return null;
        }
    }
}
