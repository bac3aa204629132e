using System.Collections.Generic;

namespace zalnotia
{
    /// <summary>
    /// 导入模糊综合评判Excel文档的线程参数
    /// </summary>
    public class ImportFceXlsParas
    {
        public List<string> Filenames { get; set; }

        public ImportFceProgressDelegate ProgressDelegate { get; set; }

        public ImportFceEndInvokeDelegate EndInvokeDelegate { get; set; }

        public ImportFceXlsParas(List<string> filenames, ImportFceProgressDelegate importProcessDelegate,
            ImportFceEndInvokeDelegate endDelegate)
        {
            Filenames = filenames;
            ProgressDelegate = importProcessDelegate;
            EndInvokeDelegate = endDelegate;
        }
    }
}
