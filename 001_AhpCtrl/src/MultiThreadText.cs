/*
 * Returns text in one of two languages, picked on each read by the current thread's UI culture.
 * Each static property passes a pair of text ids to SelectText. SelectText lowercases the culture
 * name, compares it with two culture keys fetched through GetText, and then fetches the text for
 * one of the ids. Nothing is cached, so each read checks the culture again and follows any change
 * made on the calling thread. Some properties share ids and so return the same text.
 */
#pragma warning disable
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace AhpCtrl
{
    public partial class MultiThreadText
    {
        /// <summary>
        /// Empty, because all text is read through static members and needs no instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultiThreadText()
        {
        }

        /// <summary>
        /// Declaring a static constructor, even an empty one, keeps the runtime from marking the
        /// type beforefieldinit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MultiThreadText()
        {
        }

        public static string AdjustOrFillMatrix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The first argument is the text id for the default culture, and the second is the
                // id used when the culture matches the second key.
                return SelectText(33868, 33998);
            }
        }

        public static string CalcMatrixPriorities
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SelectText(34046, 34138);
            }
        }

        public static string CalcGlobalPriorities
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SelectText(34176, 34250);
            }
        }

        public static string CalcCompleted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SelectText(34280, 34304);
            }
        }

        public static string GenCalcData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SelectText(34318, 34394);
            }
        }

        public static string CalcGlobalPrioritiesForGroupDec
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SelectText(34422, 34534);
            }
        }

        public static string SingleCalcCompleted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SelectText(34570, 34632);
            }
        }

        public static string StatisticExpertData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SelectText(34650, 34710);
            }
        }

        public static string ExpertStatusCheck1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SelectText(34738, 34802);
            }
        }

        public static string ExpertStatusCheck2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same id pair as ExpertMatrixCheck2, so for any culture both properties
                // give identical text.
                return SelectText(34812, 34820);
            }
        }

        public static string ExpertStatusCheck3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SelectText(34834, 34870);
            }
        }

        public static string ExpertMatrixCheck1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SelectText(34894, 34958);
            }
        }

        public static string ExpertMatrixCheck2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SelectText(34812, 34820);
            }
        }

        public static string ExpertMatrixCheck3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Shares its default-culture id with ExpertStatusCheck3 and has a different id for
                // the other culture.
                return SelectText(34834, 34968);
            }
        }

        public static string MatrixCheck1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The ids are passed in this order, so the default-culture text is read from id
                // 35002 and the other culture's text from id 34958.
                return SelectText(35002, 34958);
            }
        }

        public static string MatrixCheck2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SelectText(34812, 35062);
            }
        }

        public static string MatrixCheck3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return SelectText(34834, 35080);
            }
        }

        // Returns the first text for the first culture key and for unknown cultures,
        // the second text for the second culture key.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string SelectText(int defaultTextId, int alternateTextId)
        {
            // The whole lowercased name is compared, so a culture whose name is not exactly equal
            // to a key, such as a neutral form of it, falls through to the default id.
            string str = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
            // This branch returns the same text as the final fallback and only skips the second
            // key lookup.
            if (str == GetText(0))
            {
                return GetText(defaultTextId);
            }
            if (str == GetText(8))
            {
                return GetText(alternateTextId);
            }
            return GetText(defaultTextId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetText(int id)
        {
            // Fetches the entry for the numeric id from an external lookup and casts the object
            // result to string; an entry that is not a string throws InvalidCastException here.
            return (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(id);
        }
    }
}
