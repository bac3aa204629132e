/*
 * Supplies the AHP control's user-facing error and warning messages as static string properties,
 * each returning either a simplified-Chinese or a traditional-Chinese text. Every getter reads the
 * calling thread's current UI culture name when it is accessed and lowercases it. It then sends
 * the name through the same three-way branch: an exact "zh-cn" match, the traditional-Chinese test
 * in IsTraditionalChinese, and a fallback. Nothing is cached or stored, so the class holds no
 * state and its properties can be read in any order. A thread whose UI culture changes gets the
 * matching text on its next read.
 */
using System;
using System.Threading;

namespace AhpCtrl
{
    /// <summary>
    /// Static-only holder of message texts with no fields, so callers read the properties by type
    /// name and no instance carries data.
    /// </summary>
    public class ChangePageFailedMsg
    {
        /// <summary>
        /// Tells whether an already-lowercased culture name denotes traditional Chinese. Every
        /// comparison here is case-sensitive, so callers must lowercase the name first, as each
        /// getter below does.
        /// </summary>
        private static bool IsTraditionalChinese(string culture)
        {
            // The exact matches cover region-based names, and the ordinal prefix test catches
            // script-based ones. For example, "zh-Hant-TW" lowercases to "zh-hant-tw", which
            // starts with "zh-hant" and returns true. "zh-sg" or "zh-hans-cn" return false and
            // reach the fallback branch.
            return culture == "zh-cht" || culture == "zh-tw" || culture == "zh-hk" || culture == "zh-mo" || culture.StartsWith("zh-hant", StringComparison.Ordinal);
        }

        /// <summary>
        /// Message for a failed model check. Like every property below, it recomputes the culture
        /// on each get instead of caching it, so one call site can yield different text on threads
        /// with different UI cultures.
        /// </summary>
        public static string InvalidateModelCheck
        {
            get
            {

                // CurrentUICulture drives the choice, not CurrentCulture, so number and date
                // formatting settings have no effect on which text comes back. Culture names are
                // ASCII, so the parameterless ToLower turns "zh-CN" into "zh-cn".
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                // "zh-cn".ToLower() is just "zh-cn", so this is a plain exact test. Longer names
                // such as "zh-hans-cn" do not match here and end in the fallback instead.
                if (culture == "zh-cn".ToLower())
                {
                    return "模型校验错误！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "模型校验錯誤！";
                }
                else
                {
                    // Every culture not matched above, including non-Chinese ones such as "en-us",
                    // gets this simplified-Chinese text, so no property in this class returns text
                    // in any other language.
                    return "模型校验错误！";
                }
            }
        }

        public static string WarningModelCheck
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                // Same three-way branch as above. Adding another language to the class means
                // adding a branch to each property separately, since the culture test is not
                // shared beyond IsTraditionalChinese.
                if (culture == "zh-cn".ToLower())
                {
                    return "模型校验有风险！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "模型校驗有風險！";
                }
                else
                {
                    return "模型校验有风险！";
                }
            }
        }

        public static string InvalidateMatrixCheck
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "矩阵校验错误！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "矩陣校驗錯誤！";
                }
                else
                {
                    return "矩阵校验错误！";
                }
            }
        }

        public static string NonConsistentMatrix
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "矩阵存在不一致性！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "矩陣存在不一致性！";
                }
                else
                {
                    return "矩阵存在不一致性！";
                }
            }
        }

        /// <summary>
        /// All three branches return the same text, so the culture that is read does not change
        /// this property's result.
        /// </summary>
        public static string InvalidateModel
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "模型存在错误！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "模型存在错误！";
                }
                else
                {
                    return "模型存在错误！";
                }
            }
        }

        /// <summary>
        /// The zh-cn and fallback branches share one text, while the traditional-Chinese branch
        /// returns a different one.
        /// </summary>
        public static string InvalidateModelInLib
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "模型存在错误！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "模型校验錯誤！";
                }
                else
                {
                    return "模型存在错误！";
                }
            }
        }

        public static string ModelWarning
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "模型校验有风险！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "模型校驗有風險！";
                }
                else
                {
                    return "模型校验有风险！";
                }
            }
        }

        public static string SaveFileWithMatrixData_InvalidateModel
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "下列问题分析模型错误，请通过模型校验查看错误原因！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "下列問題分析模型錯誤，請通過模型校驗查看錯誤原因！";
                }
                else
                {
                    return "下列问题分析模型错误，请通过模型校验查看错误原因！";
                }
            }
        }

        /// <summary>
        /// The limit 10 is a literal inside the message, not a shared constant.
        /// SaveFile_TooManyMiddleItems_Question repeats it, so changing the limit means editing all
        /// three branches of both properties.
        /// </summary>
        public static string SaveFile_TooManyMiddleItems
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    // (10).ToString() yields "10", which is spliced between the two text parts
                    // with no spaces added. The same applies to the 3 used in the bottom-layer
                    // messages.
                    return "当前院子树中间层节点总数为"+(10).ToString()+"已达到上限！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "當前院子樹中間層節點總數為" + (10).ToString() + "已達到上限！";
                }
                else
                {
                    return "当前院子树中间层节点总数为" + (10).ToString() + "已达到上限！";
                }
            }
        }

        /// <summary>
        /// Same pattern as the middle-layer message but with the bottom-layer limit 3, which
        /// SaveFile_TooManyBottomItems_Question repeats as a separate literal.
        /// </summary>
        public static string SaveFile_TooManyBottomItems
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "当前院子树最底层层节点总数为" + (3).ToString() + "已达到上限！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "當前院子樹最底層層節點總數為" + (3).ToString() + "已達到上限！";
                }
                else
                {
                    return "当前院子树最底层层节点总数为" + (3).ToString() + "已达到上限！";
                }
            }
        }

        /// <summary>
        /// Reports the same limit of 10 as SaveFile_TooManyMiddleItems, but phrased as the maximum
        /// the model supports rather than as the current node count.
        /// </summary>
        public static string SaveFile_TooManyMiddleItems_Question
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "您创建的模型，中间层最多可以支持" + (10).ToString() + "已达到上限！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "您創建的模型，中間層最多可以支持" + (10).ToString() + "已達到上限！";
                }
                else
                {
                    return "您创建的模型，中间层最多可以支持" + (10).ToString() + "已达到上限！";
                }
            }
        }

        public static string SaveFile_TooManyBottomItems_Question
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "您创建的模型，最底层最多可以支持" + (3).ToString() + "已达到上限！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "您創建的模型，最底層最多可以支持" + (3).ToString() + "已達到上限！";
                }
                else
                {
                    return "您创建的模型，最底层最多可以支持" + (3).ToString() + "已达到上限！";
                }
            }
        }

        /// <summary>
        /// Its zh-cn and fallback text is identical to GenQuesInvalidateModel, but each property
        /// keeps its own literal, so a wording change must be made in both.
        /// </summary>
        public static string GenAhpModelDataInvalidateModel
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "改分析问题选择的模型错误，请使用文本编辑工具查看错误原因！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "改分析问題選擇的模型錯誤，請使用文本編輯工具查看錯誤原因！";
                }
                else
                {
                    return "改分析问题选择的模型错误，请使用文本编辑工具查看错误原因！";
                }
            }
        }

        /// <summary>
        /// Shares its text with GenQuesModelWarning in every branch, again as separate literals.
        /// </summary>
        public static string GenAhpModelDataModelWarning
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "该分析问题选择的模型校验有风险，请使用文本编辑工具查看模型的可能存在的风险！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "該分析問題選擇的模型校驗有風險，請使用文本編輯工具查看模型的可能存在的風險！";
                }
                else
                {
                    return "该分析问题选择的模型校验有风险，请使用文本编辑工具查看模型的可能存在的风险！";
                }
            }
        }

        public static string GenQuesInvalidateModel
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "改分析问题选择的模型错误，请使用文本编辑工具查看错误原因！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "改分析問題選擇的模型錯誤，請使用文本編輯工具查看错误原因！";
                }
                else
                {
                    return "改分析问题选择的模型错误，请使用文本编辑工具查看错误原因！";
                }
            }
        }

        public static string GenQuesModelWarning
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "该分析问题选择的模型校验有风险，请使用文本编辑工具查看模型的可能存在的风险！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "該分析問題選擇的模型校驗有風險，請使用文本編輯工具查看模型的可能存在的風險！";
                }
                else
                {
                    return "该分析问题选择的模型校验有风险，请使用文本编辑工具查看模型的可能存在的风险！";
                }
            }
        }

        /// <summary>
        /// This warning text is repeated word for word as the last paragraph of
        /// GenQuesWebModelWarning, and editing one does not change the other.
        /// </summary>
        public static string CreateEMEModelWarning
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "模型校验有风险，可能是当前底层参与者数量小于被请求EME的底层节点数量，如果使用该模型，请确认是被请求EME的底层节点所对应的参与者数量小于等于底层参与者数量！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "模型校驗有風險，可能是當前底層參與者數量小於被請求EME的底層節點數量，如果使用該模型，請確認是被請求EME的底層節點所對應的參與者數量小於等於底層參與者數量！";
                }
                else
                {
                    return "模型校验有风险，可能是当前底层参与者数量小于被请求EME的底层节点数量，如果使用该模型，请确认是被请求EME的底层节点所对应的参与者数量小于等于底层参与者数量！";
                }
            }
        }

        /// <summary>
        /// Unlike CreateEMEModelWarning, which only warns, this text asks the user to change the
        /// bottom-level participant count and send the request again.
        /// </summary>
        public static string CreateEMEInvalidateModel
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "EME当前底层参与者数量小于被请求EME的底层节点数量，请之间修改底层层级参与者个数为被请求EME的底层节点数量，然后重新请求！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "EME當前底層參與者數量小於被請求EME的底層節點數量，請之間修改底層層級參與者個數為被請求EME的底層節點數量，然後重新請求！";                }
                else
                {
                    return "EME当前底层参与者数量小于被请求EME的底层节点数量，请之间修改底层层级参与者个数为被请求EME的底层节点数量，然后重新请求！";
                }
            }
        }

        /// <summary>
        /// The two sentences are joined with + and no newline, so they display as a single
        /// paragraph. GenQuesWebGroupDecisionError is built the same way.
        /// </summary>
        public static string GenQuesWebInvalidateModel
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    // The literal is split across source lines only for readability. Concatenating
                    // the two constants adds no separator to the returned string.
                    return "发送到远程服务器的群决策请求没有返回有效的确认数据，无法保存中间文件和结果文件，可以手动保存中间数据！" +
                           "如果群决策任务提交到了服务端，可通过确认的de命令获取群决策中间矩阵文件和运算结果文件！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "發送到遠程服務器的群決策請求沒有返回有效的確認數據，無法保存中間文件和結果文件，可以手動保存中間數據！" +
                           "如果群決策任務提交到了服務端，可通過確認的de命令獲取群決策中間矩陣文件和運算結果文件！";
                }
                else
                {
                    return "发送到远程服务器的群决策请求没有返回有效的确认数据，无法保存中间文件和结果文件，可以手动保存中间数据！" +
                           "如果群决策任务提交到了服务端，可通过确认的de命令获取群决策中间矩阵文件和运算结果文件！";
                }
            }
        }

        /// <summary>
        /// Combines the group-decision notice with the EME model warning in one message, so a
        /// single dialog can show both.
        /// </summary>
        public static string GenQuesWebModelWarning
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    // The explicit "\n" puts the server-reply notice and the command hint on
                    // separate lines. The second "\n" leaves a blank line before the appended EME
                    // warning paragraph.
                    return "发送到远程服务器的群决策请求没有返回有效的确认数据，无法保存中间文件和结果文件，可以手动保存中间数据！\n" +
                           "如果群决策任务提交到了服务端，可通过确认的d0命令获取群决策中间矩阵文件和运算结果文件！\n" + "\n" +
                           "模型校验有风险，可能是当前底层参与者数量小于被请求EME的底层节点数量，如果使用该模型，请确认是被请求EME的底层节点所对应的参与者数量小于等于底层参与者数量！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "發送到遠程服務器的群決策請求沒有返回有效的確認數據，無法保存中間文件和結果文件，可以手動保存中間數據！\n" +
                           "如果群決策任務提交到了服務端，可通過確認的d0命令獲取群決策中間矩陣文件和運算結果文件！\n" + "\n" +
                           "模型校驗有風險，可能是當前底層參與者數量小於被請求EME的底層節點數量，如果使用該模型，請確認是被請求EME的底層節點所對應的參與者數量小於等於底層參與者數量！";
                }
                else
                {
                    return "发送到远程服务器的群决策请求没有返回有效的确认数据，无法保存中间文件和结果文件，可以手动保存中间数据！\n" +
                           "如果群决策任务提交到了服务端，可通过确认的d0命令获取群决策中间矩阵文件和运算结果文件！\n" + "\n" +
                           "模型校验有风险，可能是当前底层参与者数量小于被请求EME的底层节点数量，如果使用该模型，请确认是被请求EME的底层节点所对应的参与者数量小于等于底层参与者数量！";
                }
            }
        }

        /// <summary>
        /// Built like GenQuesWebInvalidateModel: two sentences joined without a separator in each
        /// branch.
        /// </summary>
        public static string GenQuesWebGroupDecisionError
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "发送到远程服务器的群决策请求没有返回有效的确认数据，无法保存中间文件和结果文件，可以手动保存中间数据！" +
                           "如果群决策任务提交到了服务端，可通过确认的d0命令获取群决策中间矩阵文件和运算结果文件！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "發送到遠程服務器的群決策請求沒有返回有效的確認數據，無法保存中間文件和結果文件，可以手動保存中間數據！" +
                           "如果群決策任務提交到了服務端，可通過確認的d0命令獲取群決策中間矩陣文件和運算結果文件！";
                }
                else
                {
                    return "发送到远程服务器的群决策请求没有返回有效的确认数据，无法保存中间文件和结果文件，可以手动保存中间数据！" +
                           "如果群决策任务提交到了服务端，可通过确认的d0命令获取群决策中间矩阵文件和运算结果文件！";
                }
            }
        }

        /// <summary>
        /// Reports a network error during matrix calculation, whereas MatrixCalculateFailed below
        /// reports an error in the calculation process itself. Callers pick the property that
        /// matches the failure they caught.
        /// </summary>
        public static string InvalidateMatrix
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "矩阵计算网络错误！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "矩陣計算網絡錯誤！";
                }
                else
                {
                    return "矩阵计算网络错误！";
                }
            }
        }

        /// <summary>
        /// Like the rest, this property has no setter and evaluates its branch afresh on each get.
        /// A caller that needs the text in a fixed culture must set the thread's UI culture before
        /// reading it.
        /// </summary>
        public static string MatrixCalculateFailed
        {
            get
            {
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == "zh-cn".ToLower())
                {
                    return "矩阵计算过程错误！";
                }
                else if (IsTraditionalChinese(culture))
                {
                    return "矩陣計算過程錯誤！";
                }
                else
                {
                    return "矩阵计算过程错误！";
                }
            }
        }
    }
}
