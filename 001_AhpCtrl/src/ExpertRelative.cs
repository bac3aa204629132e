/*
 * Supplies the user-facing message and label strings used when experts are added, checked and
 * aggregated in a group calculation, each as a static read-only property. Most getters read the
 * current thread's UI culture name on every call and lowercase it. They return English text only
 * when that name equals "en-us", and Chinese text otherwise. The two matrix status properties
 * return one fixed Chinese text whatever the culture. No state is kept, so each result follows the
 * culture the calling thread has at the moment of access, and no call order is required.
 */
using System.Windows.Forms;
namespace AhpCtrl
{
    /// <summary>
    /// Has no fields or instance members and every property is static, so it is used without
    /// creating an instance. A new message that should switch language needs the same culture test
    /// copied into its getter.
    /// </summary>
    public class ExpertRelative
    {
        /// <summary>
        /// Confirmation prompt for removing an expert. The culture is read each time the getter
        /// runs, not cached. Switching CurrentUICulture on the thread therefore changes the text
        /// returned by the next access.
        /// </summary>
        public static string ConfirmToRemoveExpert
        {
            get
            {
                // Only the full culture name matches. "en-US" lowercases to "en-us" and returns
                // English, while "en-GB", the neutral "en" and "zh-CN" all fail the comparison and
                // fall to the Chinese branch.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Comformed to remove this expert?";
                }
                else
                {
                    return "确认要移除这名专家吗？";
                }
            }
        }

        /// <summary>
        /// Prompt shown before clearing every matrix already filled in. It follows the same
        /// English-or-Chinese rule as the removal prompt.
        /// </summary>
        public static string ConfirmToEmptyMatrixes
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Comformed to empty all the filled matrixes?";
                }
                else
                {
                    return "确认要清空已经填入的矩阵？";
                }
            }
        }

        /// <summary>
        /// Message for the case where adding an expert cannot produce an ID automatically.
        /// </summary>
        public static string FailedToAutoGenIDWhenAddExpert
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Failed to generate an ID for this expert!";
                }
                else
                {
                    return "添加时无法生成该专家的ID！";
                }
            }
        }

        /// <summary>
        /// Message for an entered expert ID that matches one already in the list, asking for a
        /// different one.
        /// </summary>
        public static string RepeatedExpertID
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "The input ID is repeated in the list, please input another one!";
                }
                else
                {
                    return "与现有的专家编号重复，请输入其它编号~";
                }
            }
        }

        /// <summary>
        /// Status label for an expert whose matrix is complete and ready to compute. Unlike its
        /// neighbours it has no culture test, so an en-US thread gets the same Chinese text as any
        /// other thread.
        /// </summary>
        public static string CompleteStatusOfExpertMatrix
        {
            get
            {
                return "待计算";
            }
        }

        /// <summary>
        /// Status label for an expert whose matrix is not fully filled in. It is also fixed text,
        /// so comparing a stored status against either of these two properties gives the same
        /// result under every culture.
        /// </summary>
        public static string InCompleteStatusOfExpertMatrix
        {
            get
            {
                return "未填完";
            }
        }

        /// <summary>
        /// Reported when per-expert custom weights are switched on but at least one weight is left
        /// empty.
        /// </summary>
        public static string SpecialWeightSetButInvalidateWeight
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Special weight setted but not all the weights filled。";
                }
                else
                {
                    return "勾选个性权重但权重未填完。";
                }
            }
        }

        /// <summary>
        /// Reported when the entered weights do not add up to 1. The property holds only the text;
        /// it contains no sum or tolerance check of its own.
        /// </summary>
        public static string SumOfWeightNotEquals1
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Sum of weights must be 1.0.";
                }
                else
                {
                    return "权重相加不等于1。";
                }
            }
        }

        /// <summary>
        /// Reported when at least one expert's input is still unfinished.
        /// </summary>
        public static string NotAllExpertStatusOk
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Some experts' input if not completed yet.";
                }
                else
                {
                    return "有专家的输入未完成。";
                }
            }
        }

        /// <summary>
        /// Covers a later failure point than the previous message: every input is complete, yet
        /// building the matrices for calculation fails.
        /// </summary>
        public static string ExpertStatusOkButGenCalMatrixesFailed
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Some experts input completed, but failed to calculate result matrix!";
                }
                else
                {
                    return "专家输入已经完成，但未能成功生成矩阵！";
                }
            }
        }

        /// <summary>
        /// General failure message for the final result, asking the user to check each expert's
        /// input and retry.
        /// </summary>
        public static string CalFinalResultFailedForAllExpert
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Failed to calculate final result! Please check the experts' input and try again.";
                }
                else
                {
                    return "未能成功生成最终计算结果，请检查专家输入是否合法。";
                }
            }
        }

        /// <summary>
        /// Reported when no expert is enabled for the calculation.
        /// </summary>
        public static string NoExpertEnabled
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Please enable at least one expert.";
                }
                else
                {
                    return "必须启用至少一位专家计算。";
                }
            }
        }

        /// <summary>
        /// This and the next three properties form a set of failure messages. Two cover aggregating
        /// the experts' results and two cover aggregating their matrices, each by a weighted
        /// geometric mean or a weighted arithmetic mean.
        /// </summary>
        public static string FailedToAggregateResultUsingWeightedGeoMean
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Failed to aggregate result using weighted geo mean for the experts' results";
                }
                else
                {
                    return "使用权重的几何平均融合各专家计算结果失败";
                }
            }
        }

        /// <summary>
        /// Result aggregation by weighted arithmetic mean; the counterpart of the geometric-mean
        /// message above.
        /// </summary>
        public static string FailedToAggregateResultUsingWeightedAriMean
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Failed to aggregate result using weighted arithmetic mean for the experts' results";
                }
                else
                {
                    return "使用权重的算数平均融合各专家计算结果失败";
                }
            }
        }

        /// <summary>
        /// Matrix aggregation by weighted geometric mean, as opposed to aggregation of the final
        /// results.
        /// </summary>
        public static string FailedToAggregateMatrixUsingWeightedGeoMean
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Failed to aggregate matrix using weighted geo mean for the experts' results";
                }
                else
                {
                    return "使用权重的几何平均融合各专家计算判据结果失败";
                }
            }
        }

        /// <summary>
        /// Matrix aggregation by weighted arithmetic mean, which completes the set of four
        /// aggregation failure messages.
        /// </summary>
        public static string FailedToAggregateMatrixUsingWeightedAriMean
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Failed to aggregate matrix using weighted aritmetic mean for the experts' results";
                }
                else
                {
                    return "使用权重的算数平均融合各专家计算判据结果失败";
                }
            }
        }

        /// <summary>
        /// Reported when the calculation would run with no experts taking part.
        /// </summary>
        public static string NoExpertCannotCalResult
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "No expert selected, cannot calculate result.";
                }
                else
                {
                    return "没有任何专家参与计算，无法生成结果。";
                }
            }
        }

        /// <summary>
        /// Failure message for the group calculation as a whole.
        /// </summary>
        public static string GroupCalCannotGetFinalResult
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Failed to get final result.";
                }
                else
                {
                    return "未能成功生成最终结果。";
                }
            }
        }

        /// <summary>
        /// This and the next two properties supply page titles: a single result's values, each
        /// expert's results, and the combined group results.
        /// </summary>
        public static string SingleResultPageText
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "ResultCharacters";
                }
                else
                {
                    return "结果数值";
                }
            }
        }

        /// <summary>
        /// Title for the page that lists each expert's own results within a group calculation.
        /// </summary>
        public static string ExpertResultOfGroupResultPageText
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Experts' results";
                }
                else
                {
                    return "各专家计算结果";
                }
            }
        }

        /// <summary>
        /// Title for the combined group result page.
        /// </summary>
        public static string GroupResultPageText
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "GroupResuts";
                }
                else
                {
                    return "群组计算结果";
                }
            }
        }
        /// <summary>
        /// Label for the decision suggestion.
        /// </summary>
        public static string GroupDecisionText
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Decision";
                }
                else
                {
                    return "决策建议";
                }
            }
        }
        /// <summary>
        /// This and the next two properties supply short labels for the expert ID, the expert's
        /// weight and the aggregated entry.
        /// </summary>
        public static string ExpertIDText
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "ExpertID";
                }
                else
                {
                    return "专家编号";
                }
            }
        }

        public static string ExpertWeightText
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Weight";
                }
                else
                {
                    return "权重";
                }
            }
        }

        public static string AggregatedText
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Aggregated";
                }
                else
                {
                    return "融合";
                }
            }
        }

        /// <summary>
        /// Opening fragment of a sentence on the detail page, joined with one of the four suffixes
        /// below. The English text ends with a space so the appended suffix stays a separate word.
        /// With en-US, this prefix plus the geometric-mean result suffix reads "Aggregate the
        /// experts' Weighto-Geo-Mean result". The Chinese text has no trailing space because
        /// Chinese needs no word gap.
        /// </summary>
        public static string TextInDetailPageAggPrefix
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Aggregate the experts' ";
                }
                else
                {
                    return "融合各专家的";
                }
            }
        }

        /// <summary>
        /// Suffix for aggregated results by weighted geometric mean, meant to follow the prefix
        /// above.
        /// </summary>
        public static string TextInDetailPageAggResultGeo
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Weighto-Geo-Mean result";
                }
                else
                {
                    return "权重的几何平均的计算结果";
                }
            }
        }

        /// <summary>
        /// Suffix for aggregated results by weighted arithmetic mean.
        /// </summary>
        public static string TextInDetailPageAggResultAri
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Weighto-Ari-Mean result.";
                }
                else
                {
                    return "权重的算数平均的计算结果";
                }
            }
        }

        /// <summary>
        /// Suffix for aggregated matrices by weighted geometric mean.
        /// </summary>
        public static string TextInDetailPageAggMatrixGeo
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Weighto-Geo-Mean matrix.";
                }
                else
                {
                    return "权重的几何平均的矩阵";
                }
            }
        }

        /// <summary>
        /// Suffix for aggregated matrices by weighted arithmetic mean.
        /// </summary>
        public static string TextInDetailPageAggMatrixAri
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return " Weighto-Ari-Mean matrix.";
                }
                else
                {
                    return "权重的算数平均的矩阵";
                }
            }
        }

        /// <summary>
        /// Used when the aggregation type is none of the four known kinds. Both languages end with
        /// " = ", so a type value appended directly follows the equals sign, for example "Uknown
        /// aggregated type = 5".
        /// </summary>
        public static string TextInDetailPageAggUnknown
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us")
                {
                    return "Uknown aggregated type = ";
                }
                else
                {
                    return "未指定的融合方法类型 = ";
                }
            }
        }
    }
}
