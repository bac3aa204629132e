/*
 * Gives a set of static string properties, each of which returns one AhpRes member. Every getter
 * reads the calling thread's current UI culture name, lowercases it, and compares it with "zh-cn"
 * and then "en". Every branch of a given getter returns the same AhpRes member, including the
 * final fallback. Nothing is cached or stored, so each read checks the culture again and reads the
 * AhpRes member again, and callers need no call order.
 */
using System.Threading;

namespace AhpCtrl
{
    /// <summary>
    /// Has no fields or instance members; every property is static and is read through the type
    /// name.
    /// </summary>
    public class MatrixCheckText
    {
        /// <summary>
        /// Returns AhpRes.AdjustRoot for every culture; every other property in this class repeats
        /// the same read-culture, test-two-names, fall-back pattern.
        /// </summary>
        public static string AdjustRoot
        {
            get
            {
                string currentCulture = string.Empty;
                // The name is lowercased so that a culture reported as "zh-CN" still equals the
                // "zh-cn" literal; ToLower without arguments applies the current culture's casing
                // rules.
                currentCulture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if(currentCulture == "zh-cn")
                {
                    return AhpRes.AdjustRoot;
                }
                // Only the bare name "en" matches here: "en-US" lowercases to "en-us", which
                // equals neither literal, so it falls through to the final return.
                if(currentCulture == "en")
                {
                    return AhpRes.AdjustRoot;
                }
                
                // Reached for any culture name other than the two tested above, and it yields the
                // same member as those branches.
                return AhpRes.AdjustRoot;
            }
        }

        /// <summary>
        /// Same culture test as AdjustRoot; all three of its returns yield AhpRes.AdjustSum.
        /// </summary>
        public static string AdjustSum
        {
            get
            {
                string currentCulture = string.Empty;
                currentCulture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if(currentCulture == "zh-cn")
                {
                    return AhpRes.AdjustSum;
                }
                if(currentCulture == "en")
                {
                    return AhpRes.AdjustSum;
                }
                
                return AhpRes.AdjustSum;
            }
        }

        /// <summary>
        /// Same pattern; every path returns AhpRes.AdjustPower.
        /// </summary>
        public static string AdjustPower
        {
            get
            {
                string currentCulture = string.Empty;
                currentCulture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if(currentCulture == "zh-cn")
                {
                    return AhpRes.AdjustPower;
                }
                if(currentCulture == "en")
                {
                    return AhpRes.AdjustPower;
                }
                
                return AhpRes.AdjustPower;
            }
        }

        /// <summary>
        /// Same pattern; every path returns AhpRes.ContentPrefix.
        /// </summary>
        public static string ContentPrefix
        {
            get
            {
                string currentCulture = string.Empty;
                currentCulture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if(currentCulture == "zh-cn")
                {
                    return AhpRes.ContentPrefix;
                }
                if(currentCulture == "en")
                {
                    return AhpRes.ContentPrefix;
                }
                
                return AhpRes.ContentPrefix;
            }
        }

        /// <summary>
        /// Reads AhpRes.FuzzyMaxImprove rather than a member matching the property name, so a
        /// search for "MaxImprove" alone in AhpRes won't find the source value.
        /// </summary>
        public static string MaxImprove
        {
            get
            {
                string currentCulture = string.Empty;
                currentCulture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if(currentCulture == "zh-cn")
                {
                    return AhpRes.FuzzyMaxImprove;
                }
                if(currentCulture == "en")
                {
                    return AhpRes.FuzzyMaxImprove;
                }
                
                return AhpRes.FuzzyMaxImprove;
            }
        }

        /// <summary>
        /// Maps to AhpRes.FuzzyMaxImproveFailed, again with the Fuzzy prefix that the property name
        /// lacks.
        /// </summary>
        public static string MaxImproveFailed
        {
            get
            {
                string currentCulture = string.Empty;
                currentCulture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if(currentCulture == "zh-cn")
                {
                    return AhpRes.FuzzyMaxImproveFailed;
                }
                if(currentCulture == "en")
                {
                    return AhpRes.FuzzyMaxImproveFailed;
                }
                
                return AhpRes.FuzzyMaxImproveFailed;
            }
        }

        /// <summary>
        /// Maps to AhpRes.FuzzyMinChanges on every path; this is the last of the three properties
        /// whose AhpRes member carries the Fuzzy prefix.
        /// </summary>
        public static string MinChanges
        {
            get
            {
                string currentCulture = string.Empty;
                currentCulture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if(currentCulture == "zh-cn")
                {
                    return AhpRes.FuzzyMinChanges;
                }
                if(currentCulture == "en")
                {
                    return AhpRes.FuzzyMinChanges;
                }
                
                return AhpRes.FuzzyMinChanges;
            }
        }

        /// <summary>
        /// Same pattern; every path returns AhpRes.JudgmentMatrix.
        /// </summary>
        public static string JudgmentMatrix
        {
            get
            {
                string currentCulture = string.Empty;
                currentCulture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if(currentCulture == "zh-cn")
                {
                    return AhpRes.JudgmentMatrix;
                }
                if(currentCulture == "en")
                {
                    return AhpRes.JudgmentMatrix;
                }
                
                return AhpRes.JudgmentMatrix;
            }
        }

        /// <summary>
        /// Same pattern; every path returns AhpRes.TotalExpertNumber.
        /// </summary>
        public static string TotalExpertNumber
        {
            get
            {
                string currentCulture = string.Empty;
                currentCulture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if(currentCulture == "zh-cn")
                {
                    return AhpRes.TotalExpertNumber;
                }
                if(currentCulture == "en")
                {
                    return AhpRes.TotalExpertNumber;
                }
                
                return AhpRes.TotalExpertNumber;
            }
        }

        /// <summary>
        /// Same pattern; every path returns AhpRes.TotalMatrixNumber.
        /// </summary>
        public static string TotalMatrixNumber
        {
            get
            {
                string currentCulture = string.Empty;
                currentCulture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if(currentCulture == "zh-cn")
                {
                    return AhpRes.TotalMatrixNumber;
                }
                if(currentCulture == "en")
                {
                    return AhpRes.TotalMatrixNumber;
                }
                
                return AhpRes.TotalMatrixNumber;
            }
        }

        /// <summary>
        /// Same pattern; every path returns AhpRes.NoInconsistMatrix.
        /// </summary>
        public static string NoInconsistMatrix
        {
            get
            {
                string currentCulture = string.Empty;
                currentCulture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if(currentCulture == "zh-cn")
                {
                    return AhpRes.NoInconsistMatrix;
                }
                if(currentCulture == "en")
                {
                    return AhpRes.NoInconsistMatrix;
                }
                
                return AhpRes.NoInconsistMatrix;
            }
        }

        /// <summary>
        /// Same pattern; every path returns AhpRes.NoExpertSelected.
        /// </summary>
        public static string NoExpertSelected
        {
            get
            {
                string currentCulture = string.Empty;
                currentCulture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if(currentCulture == "zh-cn")
                {
                    return AhpRes.NoExpertSelected;
                }
                if(currentCulture == "en")
                {
                    return AhpRes.NoExpertSelected;
                }
                
                // As in every getter here, the fallback return is the same as the two culture
                // branches above, so any change to one text must be made in all three returns.
                return AhpRes.NoExpertSelected;
            }
        }
    }
}
