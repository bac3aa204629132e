/*
 * Supplies localized captions for hierarchy levels and judgement matrices. Each property reads the
 * current thread's UI culture on every get, so a culture switch affects the next read. A culture
 * named en-US in any letter case yields English, and any other culture yields Chinese.
 */
using System;
using System.Threading;

namespace AhpCtrl
{
    public class TitleNumberText
    {
        public static string One
        {
            get
            {
                // Lowercasing makes the check case-insensitive: en-US and EN-us both give the
                // English text, while en-GB does not.
                string cultureName = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if ("en-us" == cultureName)
                {
                    return "criterion level"; //准则层
                }
                return "准则层";
            }
        }
        
        public static string Two
        {
            get
            {
                string cultureName = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if ("en-us" == cultureName)
                {
                    return "subcriterion level"; //子准则层
                }
                return "子准则层";
            }
        }

        /// <summary>
        /// Returns the alternative-level caption and, like the other properties, checks the culture
        /// again on each read instead of caching.
        /// </summary>
        public static string Three
        {
            get
            {
                string cultureName = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if ("en-us" == cultureName)
                {
                    return "alternative level"; //方案层
                }
                return "方案层";
            }
        }


        /// <summary>
        /// Caption for the criterion-level judgement matrix, without the engineering-factor
        /// qualifier that Seven and Eight carry.
        /// </summary>
        public static string Four
        {
            get
            {
                var cultureName = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if ("en-us" == cultureName)
                {
                    return "Criterion Matrix"; //准则层判断矩阵
                }
                return "准则层判断矩阵";
            }
        }

        /// <summary>
        /// Same Chinese text as One, but the English form is capitalized, for example Criterion
        /// Level versus criterion level.
        /// </summary>
        public static string Five
        {
            get
            {
                var cultureName = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if ("en-us" == cultureName)
                {
                    return "Criterion Level";
                }
                return "准则层";
            }
        }

        /// <summary>
        /// Pairs with Two the way Five pairs with One: identical Chinese, capitalized English.
        /// </summary>
        public static string Six
        {
            get
            {
                var cultureName = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if ("en-us" == cultureName)
                {
                    return "Subcriterion Level";
                }
                return "子准则层";
            }
        }

        public static string Seven
        {
            get
            {
                var cultureName = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if ("en-us" == cultureName)
                {
                    return "Engineering Factor Criterion Matrix";  //工程因素准则层判断矩阵
                }
                return "工程因素准则层判断矩阵";
            }
        }

        /// <summary>
        /// Returns exactly what Seven returns in both languages, so callers get the same caption
        /// from either.
        /// </summary>
        public static string Eight
        {
            get
            {
                var cultureName = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if ("en-us" == cultureName)
                {
                    return "Engineering Factor Criterion Matrix";  //工程因素准则层判断矩阵
                }
                return "工程因素准则层判断矩阵";
            }
        }
    }
}
