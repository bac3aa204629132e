/*
 * Supplies short display strings that say whether a left and a right side cannot be confirmed, are
 * the same, or how many more one side has than the other. Each string is a static read-only
 * property, and the properties share no state. Every getter reads the calling thread's current UI
 * culture name, lowercases it, and tries three branches in order: zh-CN, then zh-tw, then a
 * fallback. The first and last branches return the same English text, so the result differs from
 * English only when the lowercased culture name is exactly zh-tw. Nothing is cached, so text read
 * after the thread's UI culture changes follows the new culture.
 */
using System;

namespace MatrixInputCtrls
{
    /// <summary>
    /// Holds only static members, so callers read the properties straight off the type, for example
    /// MatrixScalarDetail.Left3Right, without creating an instance.
    /// </summary>
    public class MatrixScalarDetail
    {
        /// <summary>
        /// Text for when confirmation fails. A thread culture named zh-TW lowercases to zh-tw and
        /// gets the Traditional Chinese string; any other culture gets the English text.
        /// </summary>
        public static String CannotConfirm
        {
            get
            {
                // Culture names come in mixed case, such as zh-TW. Lowercasing lets zh-TW and
                // zh-tw both reach the zh-tw branch below.
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                // This branch and the final else return identical English strings, so which of the
                // two is taken never changes what the property returns.
                if (language == "zh-CN")
                {
                    return "Cannot confirm";
                }
                else if (language == "zh-tw")
                {
                    return "無法確認該實體";
                }
                else {
                    return "Cannot confirm";
                }
            }
        }

        /// <summary>
        /// Text for the case where both sides agree. It uses the same culture selection as
        /// CannotConfirm.
        /// </summary>
        public static String LeftSamesRight
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "Left same as right";
                }
                else if (language == "zh-tw")
                {
                    return "左右相同";
                }
                else {
                    return "Left same as right";
                }
            }
        }

        /// <summary>
        /// The digit in each LeftNRight name is one more than the count in its English text.
        /// Left2Right reads 1 more on left and Left9Right reads 8, so the eight properties cover
        /// counts 1 through 8.
        /// </summary>
        public static String Left2Right
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "1 more on left";
                }
                else if (language == "zh-tw")
                {
                    return "1左比右多1行";
                }
                else
                {
                    return "1 more on left";
                }
            }
        }

        /// <summary>
        /// N is 3 here, so the English count is 3 - 1 = 2 more on left.
        /// </summary>
        public static String Left3Right
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "2 more on left";
                }
                else if (language == "zh-tw")
                {
                    return "2左比右多1行";
                }
                else {
                    return "2 more on left";
                }
            }
        }

        public static String Left4Right
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "3 more on left";
                }
                else if (language == "zh-tw")
                {
                    return "3左比右多1行";
                }
                else {
                    return "3 more on left";
                }
            }
        }

        /// <summary>
        /// Middle of the left-heavy series: 5 - 1 = 4 more on left.
        /// </summary>
        public static String Left5Right
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "4 more on left";
                }
                else if (language == "zh-tw")
                {
                    return "4左比右多1行";
                }
                else {
                    return "4 more on left";
                }
            }
        }

        public static String Left6Right
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "5 more on left";
                }
                else if (language == "zh-tw")
                {
                    return "5左比右多1行";
                }
                else {
                    return "5 more on left";
                }
            }
        }

        public static String Left7Right
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "6 more on left";
                }
                else if (language == "zh-tw")
                {
                    return "6左比右多1行";
                }
                else {
                    return "6 more on left";
                }
            }
        }

        /// <summary>
        /// N is 8, so the English text reads 7 more on left.
        /// </summary>
        public static String Left8Right
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "7 more on left";
                }
                else if (language == "zh-tw")
                {
                    return "7左比右多1行";
                }
                else {
                    return "7 more on left";
                }
            }
        }

        /// <summary>
        /// Largest left-side count in the class, 8. A difference above 8 has no matching property
        /// here.
        /// </summary>
        public static String Left9Right
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "8 more on left";
                }
                else if (language == "zh-tw")
                {
                    return "8左比右多1行";
                }
                else {
                    return "8 more on left";
                }
            }
        }

        /// <summary>
        /// Mirror of Left2Right for the right side. The name digit minus one gives the count, so
        /// Right2Left reads 1 more on right.
        /// </summary>
        public static String Right2Left
        {
            get
            {
                // The culture is read from the current thread on every call. Two threads with
                // different UI cultures can get different text from the same property at the same
                // time.
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "1 more on right";
                }
                else if (language == "zh-tw")
                {
                    return "1右比左多1行";
                }
                else {
                    return "1 more on right";
                }
            }
        }

        public static String Right3Left
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "2 more on right";
                }
                else if (language == "zh-tw")
                {
                    return "2右比左多1行";
                }
                else {
                    return "2 more on right";
                }
            }
        }

        public static String Right4Left
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "3 more on right";
                }
                else if (language == "zh-tw")
                {
                    return "3右比左多1行";
                }
                else {
                    return "3 more on right";
                }
            }
        }

        /// <summary>
        /// N is 5, so the English count is 5 - 1 = 4 more on right.
        /// </summary>
        public static String Right5Left
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "4 more on right";
                }
                else if (language == "zh-tw")
                {
                    return "4右比左多1行";
                }
                else {
                    return "4 more on right";
                }
            }
        }

        public static String Right6Left
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "5 more on right";
                }
                else if (language == "zh-tw")
                {
                    return "5右比左多1行";
                }
                else {
                    return "5 more on right";
                }
            }
        }

        public static String Right7Left
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "6 more on right";
                }
                else if (language == "zh-tw")
                {
                    return "6右比左多1行";
                }
                else {
                    return "6 more on right";
                }
            }
        }

        /// <summary>
        /// N is 8, so the English text reads 7 more on right.
        /// </summary>
        public static String Right8Left
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "7 more on right";
                }
                else if (language == "zh-tw")
                {
                    return "7右比左多1行";
                }
                else {
                    return "7 more on right";
                }
            }
        }

        /// <summary>
        /// Largest right-side count, 8. Together with Right2Left to Right8Left it covers counts 1
        /// through 8, matching the left-heavy series one for one.
        /// </summary>
        public static String Right9Left
        {
            get
            {
                String language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (language == "zh-CN")
                {
                    return "8 more on right";
                }
                else if (language == "zh-tw")
                {
                    return "8右比左多1行";
                }
                else {
                    // Fallback for every culture whose lowercased name is not zh-tw, for example
                    // en-us or fr-fr, which match neither earlier comparison.
                    return "8 more on right";
                }
            }
        }
    }
}
