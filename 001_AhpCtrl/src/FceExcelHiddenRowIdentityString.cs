/*
 * Static read-only properties give the marker strings for an FCE Excel sheet's hidden rows. Each
 * getter calls Tr.Get with an AhpCtrlLangResource key whose name starts with HiddenRow. Nothing is
 * cached, so every read repeats the lookup.
 */
using System;
using Common;

namespace AhpCtrl
{
    public class FceExcelHiddenRowIdentityString
    {
        public static String Title
        {
            get { return Tr.Get(AhpCtrlLangResource.HiddenRowTitle); }
        }
        public static String GenDate
        {
            get { return Tr.Get(AhpCtrlLangResource.HiddenRowGenDate); }
        }
        public static String ExpertInfo
        {
            get { return Tr.Get(AhpCtrlLangResource.HiddenRowExpertInfo); }
        }
        public static String ExtraInfo
        {
            get { return Tr.Get(AhpCtrlLangResource.HiddenRowExtraInfo); }
        }
        public static String ExtraText
        {
            get { return Tr.Get(AhpCtrlLangResource.HiddenRowExtraText); }
        }
        /// <summary>
        /// This property reads the HiddenRowObjectInfo key; no key named after TesteeInfo is used.
        /// </summary>
        public static String TesteeInfo
        {
            get { return Tr.Get(AhpCtrlLangResource.HiddenRowObjectInfo); }
        }
        public static String Summary
        {
            get { return Tr.Get(AhpCtrlLangResource.HiddenRowSummary); }
        }
        public static string End
        {
            get { return Tr.Get(AhpCtrlLangResource.HiddenRowEnd); }
        }
    }
}
