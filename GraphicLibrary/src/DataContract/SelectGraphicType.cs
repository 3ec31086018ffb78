/*
 * Declares enums naming the kinds of graphics a user can pick, the card fold layouts, fill styles
 * and card sheets. Every member has an explicit integer value starting at zero, so the numbers
 * stay fixed even if members are reordered.
 */
namespace DataContract
{
    public enum TempateEnum
    {
        Tempates = 0
    }

    public enum GraphicEnum
    {
        Clipart = 0
    }

    public enum BackgroundEnum
    {
        Images = 0,
        Borders = 1
    }

    public enum BackgroundFormatEnum
    {
        QuarterFoldTall = 0, 
        HalfFoldTall = 1,
        QuarterFoldWide = 2,
        HalfFoldWide = 3
    }

    public enum ShapeEnum
    {
        Shapes = 0
    }

    public enum ImageEnum
    {
        Image = 0
    }

    public enum BackgroundColorTypeEnum
    {
        Solid = 0,
        RadialGradient = 1,
        LinearGradient = 2
    }

    /// <summary>
    /// The four faces of a card, in order: Front, two inside faces, then Back.
    /// </summary>
    public enum SheetEnum
    {
        Front   = 0,
        Inside1 = 1,
        Inside2 = 2,
        Back    = 3
    }

    /// <summary>
    /// Has one member per category enum above: TempateEnum, GraphicEnum, BackgroundEnum, ShapeEnum
    /// and ImageEnum.
    /// </summary>
    public enum SelectGraphicTypeEnum
    {
        Tempate = 0,
        Graphic = 1,
        Background = 2,
        Shape = 3,
        Image = 4
    }


}
