/*
 * Bundles the inputs of a file import: the file names, a flag for whether the import is new, and
 * two delegates, one for progress and one for completion.
 */
namespace AhpCtrl.Survey
{
    public class ImportXlsParas
    {
        public string[] Filenames { get; set; }

        public bool IsNew { get; set; }

        public ImportAhpXlsProgressDelegate ProgressDelegate { get; set; }

        public ImportAhpXlsEndInvokeDelegate EndInvokeDelegate { get; set; }
        /// <summary>
        /// Stores each argument as given, with no null checks.
        /// </summary>
        public ImportXlsParas(string[] filename, bool isNew, ImportAhpXlsProgressDelegate importProcessDelegate,
            ImportAhpXlsEndInvokeDelegate endDelegate)
        {
            Filenames = filename;
            IsNew = isNew;
            ProgressDelegate = importProcessDelegate;
            EndInvokeDelegate = endDelegate;
        }
    }
}
