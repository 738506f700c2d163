/*
 * Supports the main window with two static lookups that keep no state between calls. The first
 * hit-tests a point against skin elements and picks the innermost one under it. The second scans
 * the skin root for subfolders that hold a skin.xml.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections.Specialized;
using System.IO;

using Pastime.SkinUnit;

namespace Pastime.MainFormUnit
{
    public class Helper
    {
        /// <summary>
        /// Returns null for an empty list or when no element covers loc. Rectangle.Contains treats
        /// the right and bottom edges as outside. Example: with loc (5,5), A spanning 0..100 and B
        /// spanning 0..10, B is picked in either order, because A contains B.
        /// </summary>
        public static ISkinElement FindSkinElementFormPosition(List<ISkinElement> elementList, Point loc)
        {
            Rectangle rect = new Rectangle();
            Rectangle skinRect = Rectangle.Empty;
            ISkinElement element = null;

            foreach (var se in elementList)
            {
                rect.X = se.Position.Left;
                rect.Y = se.Position.Top;
                rect.Width = se.Position.Right - se.Position.Left;
                rect.Height = se.Position.Bottom - se.Position.Top;

                if (rect.Contains(loc) == true)//点在该Rect范围内
                {
                    // When two hits only partly overlap, the earlier one is kept. A later
                    // rectangle equal to the current one replaces it.
                    if (skinRect == Rectangle.Empty || skinRect.Contains(rect) == true)//在层叠区域优先选择被包含的较小元素
                    {
                        skinRect = rect;
                        element = se;
                    }
                }
            }//end for

            return element;
        }

        #region 获取皮肤列表
        /// <summary>
        /// 枚举皮肤根目录下包含skin.xml的文件夹
        /// </summary>
        /// <returns>皮肤文件夹路径集合</returns>
        public static StringCollection GetDirectoriesOfSkins()
        {
            String rootPath = Globals.SkinRoot;
            DirectoryInfo rootInfo = new DirectoryInfo(rootPath);
            StringCollection tempPath = new StringCollection();

            // Only immediate subfolders are checked, and GetDirectories throws if the root folder
            // does not exist.
            DirectoryInfo[] dirs = rootInfo.GetDirectories();

            foreach (var dir in dirs)
            {
                if (dir.GetFiles("skin.xml", SearchOption.TopDirectoryOnly).Length > 0)
                {
                    tempPath.Add(dir.FullName);
                }                    
            }//end foreach
            
            return tempPath;
        }
        #endregion
    }
}
