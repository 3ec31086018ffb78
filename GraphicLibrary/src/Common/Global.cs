using System.Collections.Generic;
using System.Drawing;
using DataContract;

namespace Common
{
    public class Global
    {
        /// <summary>
        /// The card in virtual units, 100 to a letter-paper inch: a half fold is half a letter page,
        /// a quarter fold a quarter of one.
        /// </summary>
        public static Dictionary<BackgroundFormatEnum, Size> BackgroundFormatToSize = new Dictionary<BackgroundFormatEnum, Size>
        {
            { BackgroundFormatEnum.HalfFoldTall, new Size(550, 850) },
            { BackgroundFormatEnum.HalfFoldWide, new Size(850, 550) },
            { BackgroundFormatEnum.QuarterFoldTall, new Size(425, 550) },
            { BackgroundFormatEnum.QuarterFoldWide, new Size(550, 425) }
        };

        /// <summary>
        /// The smallest size an object can be resized to.
        /// </summary>
        public static Size MinEcardSize = new Size(5, 5);
    }
}
