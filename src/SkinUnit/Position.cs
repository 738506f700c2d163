namespace Pastime.SkinUnit
{
    /// <summary>
    /// 位置
    /// </summary>
    public struct Position
    {
        /// <summary>
        /// 左边坐标
        /// </summary>
        public int Left;
        /// <summary>
        /// 上边坐标
        /// </summary>
        public int Top;
        /// <summary>
        /// 右边坐标
        /// </summary>
        public int Right;
        /// <summary>
        /// 下边坐标
        /// </summary>
        public int Bottom;

        /// <summary>
        /// 以四边坐标构造位置
        /// </summary>
        public Position(int left, int top, int right, int bottom)
        {
            // Right and Bottom are edges, not width and height; FormMain takes the width as Right
            // minus Left and the height as Bottom minus Top.
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

    }
}
