using Netron.GraphLib.UI;

namespace AhpCtrl
{
    /// <summary>
    /// 公用方法
    /// </summary>
    public static class GlobalMethod
    {
        /// <summary>
        /// 将模型图保存为图片
        /// </summary>
        /// <param name="gc">模型图</param>
        /// <param name="filePath">图片文件</param>
        /// <param name="canvasBackground">含画布背景</param>
        /// <param name="fitBestSize">按图形裁剪</param>
        /// <param name="quality">JPEG 质量</param>
        public static void ExportImageFromGc(GraphControl gc, string filePath, bool canvasBackground, bool fitBestSize, int quality)
        {
            gc.SaveImage(filePath, fitBestSize, canvasBackground, quality);
        }
    }
}
