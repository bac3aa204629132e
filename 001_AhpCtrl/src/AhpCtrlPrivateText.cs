/*
 * Supplies user-facing message text for the judgment-matrix tool, each message as a static
 * read-only property. Each getter picks Chinese or English wording from the current thread's UI
 * culture every time it is read. Nothing is cached, so a culture change on the calling thread
 * shows on the next read. Every getter uses the same pattern: a culture name equal to zh-cn or
 * en-us, ignoring case, selects that language, and any other name, such as en-GB or fr-FR, falls
 * back to the Chinese text. The class holds no state and needs no call order.
 */
using System;
using Common;
namespace AhpCtrl
{
    public class AhpCtrlPrivateText
    {
        /// <summary>
        /// Short form of the project-count limit message. LicenseNumberExceed2 repeats this first
        /// sentence and adds a purchase prompt.
        /// </summary>
        public static string LicenseNumberExceed1
        {
            get
            {

                // The culture comes from the calling thread, so a worker thread whose
                // CurrentUICulture differs from the UI thread's can get the other language. The
                // name is lowercased before each comparison, so zh-CN and ZH-cn both match
                // "zh-cn".
                string pathAni = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                if (pathAni.ToLower() == "zh-cn")

                {

                    return "项目数量大于1个.";
                }

                if (pathAni.ToLower() == "en-us")

                {

                    return "The number of projects is more than 1.";
                }

                // Fallback for every culture besides the two above, including the invariant
                // culture, whose Name is empty; it gives the Chinese text.
                return "项目数量大于1个.";
            }
        }
        public static string LicenseNumberExceed2
        {
            get
            {

                string pathAni = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                if (pathAni.ToLower() == "zh-cn")

                {

                    // The value of URLS.BuySoftware is concatenated onto the text at each read.
                    // Only the Chinese wording carries it; the English branch below ends without
                    // it.
                    return "项目数量大于1个.\r\n你需要进行付费购买，只需要20元钱.完成付费后，输入付费后注册码可以获得无限制次数使用本程序.购买地址:" + URLS.BuySoftware;
                }

                if (pathAni.ToLower() == "en-us")

                {

                    return "The number of projects is more than 1.\r\nYou need to buy a registration code to use this program without limit.";
                }

                // The fallback repeats the Chinese branch, so it also appends URLS.BuySoftware.
                return "项目数量大于1个.\r\n你需要进行付费购买，只需要20元钱.完成付费后，输入付费后注册码可以获得无限制次数使用本程序.购买地址:" + URLS.BuySoftware;
            }
        }

        /// <summary>
        /// The text ends in a colon and holds no number, so the code that reads it has to add any
        /// count shown with it.
        /// </summary>
        public static string FillIncompletedMatrixNO


        {
            get
            {

                string pathAni = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                if (pathAni.ToLower() == "zh-cn")

                {

                    return "系统填补未完成的数据记录的个数是:";
                }

                if (pathAni.ToLower() == "en-us")

                {

                    return "The number of incomplete records filled by the system is:";
                }

                return "系统填补未完成的数据记录的个数是:";
            }
        }

        /// <summary>
        /// Worded as a yes/no question about optimizing the matrix, unlike the CalcWeight3 text,
        /// which asks the user to modify the matrix before calculating.
        /// </summary>
        public static string AdjustInconsistentMatrix


        {
            get
            {

                string pathAni = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                if (pathAni.ToLower() == "zh-cn")

                {

                    return "您的判断矩阵不是一致的, 是否优化您的判断矩阵?";
                }

                if (pathAni.ToLower() == "en-us")

                {

                    return "Your judgment matrix is not consistent. Do you want to optimize it?";
                }

                return "您的判断矩阵不是一致的, 是否优化您的判断矩阵?";
            }
        }

        /// <summary>
        /// MatrixAdjust1 to MatrixAdjust3 cover three adjustment outcomes: the matrix is already
        /// consistent, the adjustment finished, or the adjustment failed.
        /// </summary>
        public static string MatrixAdjust1


        {
            get
            {

                string pathAni = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                if (pathAni.ToLower() == "zh-cn")

                {

                    return "您的判断矩阵是一致阵, 不需要调整.";
                }

                if (pathAni.ToLower() == "en-us")

                {

                    return "Your judgment matrix is consistent and needs no adjustment.";
                }
                return "您的判断矩阵是一致阵, 不需要调整.";
            }
        }

        public static string MatrixAdjust2


        {
            get
            {

                string pathAni = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                if (pathAni.ToLower() == "zh-cn")

                {

                    return "调整完毕哦! 大家亲! ";
                }

                if (pathAni.ToLower() == "en-us")

                {

                    return "Adjustment completed!";
                }

                return "调整完毕哦! 大家亲! ";
            }
        }

        /// <summary>
        /// Failure text for a matrix adjustment. It is the counterpart of the completion text in
        /// MatrixAdjust2.
        /// </summary>
        public static string MatrixAdjust3


        {
            get
            {

                string pathAni = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                if (pathAni.ToLower() == "zh-cn")

                {

                    return "调整失败!";
                }

                if (pathAni.ToLower() == "en-us")

                {

                    return "Adjustment failed!";
                }

                return "调整失败!";
            }
        }

        /// <summary>
        /// Asks the user to run the weight calculation first when a judgment matrix has no weight
        /// vector yet.
        /// </summary>
        public static string CalcWeight1


        {
            get
            {

                string pathAni = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                if (pathAni.ToLower() == "zh-cn")

                {

                    return "有判断矩阵没有计算其权重向量, 请先点击计算权重按钮!";
                }

                if (pathAni.ToLower() == "en-us")

                {

                    return "Some judgment matrices have no weight vector yet. Please click the calculate weight button first!";
                }

                return "有判断矩阵没有计算其权重向量, 请先点击计算权重按钮!";
            }
        }

        /// <summary>
        /// Returns the same wording as MatrixAdjust2. Each property holds its own literals, so
        /// editing one does not change the other.
        /// </summary>
        public static string CalcWeight2


        {
            get
            {

                string pathAni = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                if (pathAni.ToLower() == "zh-cn")

                {

                    return "调整完毕哦! 大家亲! ";
                }

                if (pathAni.ToLower() == "en-us")

                {

                    return "Adjustment completed!";
                }

                return "调整完毕哦! 大家亲! ";
            }
        }

        /// <summary>
        /// Tells the user to modify an inconsistent matrix before calculating, rather than offering
        /// to optimize it.
        /// </summary>
        public static string CalcWeight3


        {
            get
            {

                string pathAni = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                if (pathAni.ToLower() == "zh-cn")

                {

                    return "您的判断矩阵不是一致的, 请修改后再计算! ";
                }

                if (pathAni.ToLower() == "en-us")

                {

                    return "Your judgment matrix is not consistent. Please modify it before calculating!";
                }

                return "您的判断矩阵不是一致的, 请修改后再计算! ";
            }
        }

        /// <summary>
        /// Same wording as CalcWeight2 and MatrixAdjust2, kept as separate literals in every
        /// branch, including the fallback.
        /// </summary>
        public static string CalcWeight4


        {
            get
            {

                string pathAni = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                if (pathAni.ToLower() == "zh-cn")

                {

                    return "调整完毕哦! 大家亲! ";
                }

                if (pathAni.ToLower() == "en-us")

                {

                    return "Adjustment completed!";
                }
                return "调整完毕哦! 大家亲! ";
            }
        }

        /// <summary>
        /// Asks the user to close the open expert scoring form before editing samples.
        /// </summary>
        public static string NoOprationWhenExpertCheckFormShow


        {
            get
            {

                string pathAni = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                if (pathAni.ToLower() == "zh-cn")

                {

                    return "专家打分表正在打开..., 请先关闭专家打分表再进行样本编辑.";
                }

                if (pathAni.ToLower() == "en-us")

                {

                    return "The expert scoring form is open. Please close it before editing samples.";
                }


                // Chinese fallback for any culture other than zh-cn or en-us.
                return "专家打分表正在打开..., 请先关闭专家打分表再进行样本编辑.";
            }
        }

        /// <summary>
        /// Asks the user to fill an incomplete matrix with the median or minimum value before any
        /// adjustment.
        /// </summary>
        public static string IncomplatedAcceptMatrixExistCannotAdjust


        {
            get
            {

                string pathAni = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                if (pathAni.ToLower() == "zh-cn")

                {

                    return "存在某个未完成的数据不符合要求的矩阵,请按中值或者最小值填补后,再进行矩阵调整.";
                }

                if (pathAni.ToLower() == "en-us")

                {

                    return "An incomplete matrix does not meet the requirements. Please fill it with the median or minimum value before adjusting.";
                }


                // As in every getter here, an unmatched culture gets the Chinese wording.
                return "存在某个未完成的数据不符合要求的矩阵,请按中值或者最小值填补后,再进行矩阵调整.";
            }
        }
    }
}
