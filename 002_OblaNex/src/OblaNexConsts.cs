/*
 * Supplies fixed values for charts and the UI. Static properties return a culture-dependent
 * purchase address and a set of label key strings. Each instance also holds a palette of colors
 * and a set of ZedGraph symbol types, both built by the constructor. ColorList and SymbolTypes
 * hand out the instance's own lists rather than copies. As a result, anything a caller does to
 * them, including a call to GetSystemDefinedColors, changes what every holder of that list sees
 * afterwards for that instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ZedGraph;
using System.Threading;

namespace OblaNex
{
    /// <summary>
    /// 常数类
    /// </summary>
    public class OblaNexConsts{
        /// <summary>
        /// Both lists are created once, in the constructor, and are exposed directly by the
        /// getters. They are per instance, so separate instances never share palettes.
        /// </summary>
        private List<Color> m_nColorList;
        private List<SymbolType> m_nSymbolType;

        /// <summary>
        /// 购买软件
        /// </summary>
        public static string BuySoftware
        {
            get
            {
                // Lowercasing makes the match case-insensitive, so "zh-CN" and "en-US" both match.
                // The current UI culture of the calling thread is read on every access, so threads
                // with different cultures can get different results.
                string cultureName = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (cultureName == "zh-cn")
                {
                    return "https://shop.example";
                }
                else if (cultureName == "en-us")
                {
                    return "https://store.example";
                }
                // Any culture other than en-us falls back to the same address as zh-cn.
                return "https://shop.example";
            }
        }
        /// <summary>
        /// 性能图中目标列的名称
        /// </summary>
        public static string StatisticsNamePerformance
        {
            // Returns its own property name. Every label property below follows the same pattern:
            // its value is exactly its name, and it can be read without an instance.
            get { return "StatisticsNamePerformance"; }
        }
        /// <summary>
        /// 分组检查图的纵轴标签
        /// </summary>
        public static string essenceStr { get { return "essenceStr"; } }
        /// <summary>
        /// These label keys are unrelated to each other in code. Each is an independent constant
        /// string with no lookup or localization applied here.
        /// </summary>
        public static string inventoryStr { get { return "inventoryStr"; } }
        public static string stockStr { get { return "stockStr"; } }
        public static string bookVoucherStatusStr { get { return "bookVoucherStatusStr"; } }
        public static string separateCreateStr { get { return "separateCreateStr"; } }
        public static string accountIsSubmitStr { get { return "accountIsSubmitStr"; } }
        public static string accountCheckStr { get { return "accountCheckStr"; } }
        public static string accountPostStr { get { return "accountPostStr"; } }
        public static string accountIsCastSubmitStr { get { return "accountIsCastSubmitStr"; } }
        public static string formsIsSubmitStr { get { return "formsIsSubmitStr"; } }
        public static string formsCheckStr { get { return "formsCheckStr"; } }
        public static string formsPostStr { get { return "formsPostStr"; } }
        public static string formsIsCastSubmitStr { get { return "formsIsCastSubmitStr"; } }
        public static string assistActiveQuerykerStr { get { return "assistActiveQuerykerStr"; } }
        public static string assistActiveFalseStr { get { return "assistActiveFalseStr"; } }
        public static string accountIsBillIncidenceStr { get { return "accountIsBillIncidenceStr"; } }
        public static string formsIsBillIncidenceStr { get { return "formsIsBillIncidenceStr"; } }
        /// <summary>
        /// 颜色列表
        /// </summary>
        public List<Color> ColorList
        {
            get
            {
                // Holds the sixteen constructor colors with SteelBlue at index 0. After
                // GetSystemDefinedColors it holds the system-color set instead, because both use
                // the same list object.
                return m_nColorList;
            }
        }
        /// <summary>
        /// 符号类型
        /// </summary>
        public List<SymbolType> SymbolTypes
        {
            // Ten symbols, with Diamond at index 0 and Plus at index 9, in the order the
            // constructor adds them.
            get { return m_nSymbolType; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public OblaNexConsts()
        {
            // The capacity of 16 equals the number of colors added below, so the list does not
            // grow during construction. Insertion order is the order ColorList exposes.
            m_nColorList = new List<Color>(16);
            m_nColorList.Add(Color.SteelBlue);
            m_nColorList.Add(Color.Green);
            m_nColorList.Add(Color.MediumPurple);
            m_nColorList.Add(Color.MediumOrchid);
            m_nColorList.Add(Color.CadetBlue);
            m_nColorList.Add(Color.Chartreuse);
            m_nColorList.Add(Color.SandyBrown);
            m_nColorList.Add(Color.CornflowerBlue);
            m_nColorList.Add(Color.PeachPuff);
            m_nColorList.Add(Color.LightSeaGreen);
            m_nColorList.Add(Color.LightBlue);
            m_nColorList.Add(Color.DarkKhaki);
            m_nColorList.Add(Color.PaleGreen);
            m_nColorList.Add(Color.Cyan);
            m_nColorList.Add(Color.Gold);
            m_nColorList.Add(Color.Bisque);

            //add symbol type
            m_nSymbolType = new List<SymbolType>(10);
            // The capacity of 10 equals the ten symbol types added. Their order here is the order
            // SymbolTypes returns.
            m_nSymbolType.Add(SymbolType.Diamond);
            m_nSymbolType.Add(SymbolType.Circle);
            m_nSymbolType.Add(SymbolType.Square);
            m_nSymbolType.Add(SymbolType.Star);
            m_nSymbolType.Add(SymbolType.Triangle);
            m_nSymbolType.Add(SymbolType.TriangleDown);
            m_nSymbolType.Add(SymbolType.VDash);
            m_nSymbolType.Add(SymbolType.XCross);
            m_nSymbolType.Add(SymbolType.HDash);
            m_nSymbolType.Add(SymbolType.Plus);
        }

        /// <summary>
        /// 获取系统定义的颜色
        /// </summary>
        /// <returns></returns>
        public List<Color> GetSystemDefinedColors()
        {
            // The shared list is cleared in place rather than replaced. The sixteen default colors
            // are lost for this instance, and any reference obtained earlier from ColorList now
            // sees the new contents.
            m_nColorList.Clear();
            string[] strNames = Enum.GetNames(typeof(KnownColor));
            // Takes 140 consecutive entries by position, indices 27 through 166 inclusive, from
            // the KnownColor name array. Color.FromName then turns each name back into a color.
            for (int i = 27; i <= 166; i++)
            {
                m_nColorList.Add(Color.FromName(strNames[i]));
            }
            // The same object ColorList returns, so a caller modifying the result also changes the
            // instance's palette.
            return m_nColorList;
        }
    }
}
