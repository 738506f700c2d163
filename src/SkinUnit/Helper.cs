/*
 * Converts hex text into integers and RGB colours, as used when reading a skin's transparent
 * colour string.
 */
using System.Drawing;

namespace Pastime.SkinUnit
{

    public class Helper
    {
        #region 十六进制转十进制
        /// <summary>
        /// 十六进制转十进制
        /// </summary>
        public static int HexToDec(string hex)
        {
            hex = hex.ToUpper();
            int digitCount = hex.Length;
            int sum = 0;

            // Walks from the last character and weights each digit by a power of 16; "1F" gives 15
            // + (1 << 4) = 31. Characters outside 0-9 and A-F add nothing.
            for (int i = digitCount - 1; i >= 0; i--)
            {
                if (hex[i] >= '0' && hex[i] <= '9') //输入的是数字，且从个位起
                {
                    sum += (hex[i] - '0') << (4 * (digitCount - 1 - i)); //按权展开求和
                }
                else if (hex[i] >= 'A' && hex[i] <= 'F')//输入的是大些字母且从个位起
                {
                    sum += (hex[i] - 'A' + 0xA) << (4 * (digitCount - 1 - i));//按权求和
                }
            }

            return sum;
        }
        #endregion

        public static Color GetColorFormColorString(string colorStr)
        {
            colorStr = colorStr.Replace("#", "");

            //格式化颜色
            if (colorStr.Length == 6)
            {
                try
                {
                    int r = Helper.HexToDec(colorStr.Substring(0, 2));
                    int g = Helper.HexToDec(colorStr.Substring(2, 2));
                    int b = Helper.HexToDec(colorStr.Substring(4, 2));

                    return Color.FromArgb(r, g, b);
                }
                catch
                {
                    return Color.Empty;
                }
            }
            else
                return Color.Empty;
        }
    }
}
