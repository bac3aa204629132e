/*
 * Defines integer codes 0 to 3 for export document formats, plus an image scale constant.
 */
namespace AhpCtrl
{
    public class ExportDocType
    {
        public const int PDF = 0;

        public const int RTF = 1;

        public const int HTML = 2;

        public const int TXT = 3;

        ///图像倍数
        public const float SpaceOverImage = 96;
    }
}
