/*
 * Callback shapes for an FCE import: one reports progress, the other delivers the final results.
 */
using FuzzyComprehensiveEvaluation.Model;
using System.Collections.Generic;

namespace zalnotia
{
    public delegate void ImportFceProgressDelegate(string text, int progressValue);

    /// <summary>
    /// Hands back error messages, error and read file names, models to merge, and an
    /// FCE-without-AHP flag.
    /// </summary>
    public delegate void ImportFceEndInvokeDelegate(List<string> errMsgs,
        List<string> errorFileNames, List<string> readFileNames, List<FCEModel> modelsToMerge,
        bool isFceWithoutAhp);
}
