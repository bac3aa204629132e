/*
 * Supplies the user-facing text for the results of checking an AHP model, in English or Simplified
 * Chinese. Each static read-only property picks its text from the calling thread's UI culture at
 * the moment it is read. All the properties follow the same pattern: read the culture name,
 * lowercase it, and switch on "en-us" and "zh-cn", with every other culture falling back to
 * English. There is no stored state and no setup, so the properties can be read in any order. Most
 * return whole messages about structural problems, success or a confirmation question, while the
 * last two return sentence fragments.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;

namespace AhpCtrl
{
    /// <summary>
    /// Holds only static properties, so callers read it as ModelCheckFailedMsg.LessShapes and never
    /// need an instance.
    /// </summary>
    public class ModelCheckFailedMsg
    {
        /// <summary>
        /// Message text for a model that has too few shapes; each later property repeats this same
        /// culture switch with its own strings.
        /// </summary>
        public static string LessShapes
        {
            // NoInlining keeps each getter a real call instead of letting the JIT copy its body
            // into the caller.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The culture is read on every get rather than cached, so a caller that changes
                // Thread.CurrentThread.CurrentUICulture gets the new language on the next read.
                // The setting is per thread, so another thread with a different UI culture can get
                // different text.
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                // CultureInfo names use mixed case such as "en-US" and "zh-CN", so lowercasing
                // lets them match the lowercase case labels. Only the exact names match: "zh-TW",
                // "en-GB" and the neutral "zh" all miss.
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are less than one shape in your AHP model";
                    case "zh-cn": return "模型中形状数量不应少于两个！";
                    // Catches every culture not listed above, including the invariant culture,
                    // whose Name is empty. For example, with a UI culture of "fr-FR" the getter
                    // lowercases it to "fr-fr", matches no label and returns the English text.
                    default: return "There are less than one shape in your AHP model";
                }            
            }
        }
        /// <summary>
        /// Message text for a model with too few connections between shapes.
        /// </summary>
        public static string LessConnections
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are less than one connection in your AHP model";
                    case "zh-cn": return "模型中连线数量不应少于一个！";
                    default: return "There are less than one connection in your AHP model";
                }                
            }
        }
        /// <summary>
        /// Message text for a model with no upper-layer (parent) items; the "Top" in the name
        /// matches "parent" in the English text.
        /// </summary>
        public static string TopItemLessThan1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are parent items less than one in your AHP model";
                    case "zh-cn": return "请确保至少存在一个上层因素";
                    default: return "There are parent items less than one in your AHP model";
                }            
            }
        }
        /// <summary>
        /// Message text for a model with no lower-layer (child) items.
        /// </summary>
        public static string BottomItemLessThan1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are child items less than one in your AHP model";
                    case "zh-cn": return "请确保至少存在一个下层因素";
                    default: return "There are child items less than one in your AHP model";
                }
            }
        }
        /// <summary>
        /// Its wording reads as a notice that items with nothing below them are now treated as
        /// child items, rather than as an error.
        /// </summary>
        public static string ChangeMiddleItemsToBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are items with no lower items connected, it will be treat as child items now.";
                    case "zh-cn": return "请确保至少存在一个下层因素";
                    default: return "There are items with no lower items connected, it will be treat as child items now.";
                }
            }
        }
        /// <summary>
        /// Message text for a model with fewer than two middle-layer items.
        /// </summary>
        public static string MidItemLessThan2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are less than two middle items in your AHP model";
                    case "zh-cn": return "请确保至少存在两个下层因素";
                    default: return "There are less than two middle items in your AHP model";
                }            
            }
        }
        /// <summary>
        /// Message text for the case where some child items have no link to a middle item.
        /// </summary>
        public static string NotAllBottomItemConnected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are child items not connected with middle items";
                    case "zh-cn": return "请确保每个下层因素都与中层因素存在连接关系";
                    default: return "There are child items not connected with middle items";
                }
            }
        }
        /// <summary>
        /// This property and NotAllMidItemConnectedTop cover the two directions a middle item can
        /// be missing a link: toward the layer below and toward the layer above.
        /// </summary>
        public static string NotAllMidItemConnectedBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are middle items not connected with lower items";
                    case "zh-cn": return "请确保每个中层因素都与下层因素存在连接关系";
                    default: return "There are middle items not connected with lower items";
                }                
            }
        }
        public static string NotAllMidItemConnectedTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are middle items not connected with upper items";
                    case "zh-cn": return "请确保每个中层因素都与上层因素存在连接关系";
                    default: return "There are middle items not connected with upper items";
                }
                
            }
        }
        /// <summary>
        /// Message text for the case where some parent items have no link to a middle item.
        /// </summary>
        public static string NotAllTopItemConnected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are parent items not connected with middle items";
                    case "zh-cn": return "请确保每个上层因素都与中层因素存在连接关系";
                    default: return "There are parent items not connected with middle items";
                }
            }
        }
        /// <summary>
        /// Message text for items from different layers placed at the same layer level.
        /// </summary>
        public static string DisorderedLay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are items of different layer located in same layer, please move them to right lay level";
                    case "zh-cn": return "不合理的拓扑参数布局";
                    default: return "There are items of different layer located in same layer, please move them to right lay level";
                }                
            }
        }
        /// <summary>
        /// Worded as a yes/no question, so it suits a confirmation prompt rather than a plain
        /// notice.
        /// </summary>
        public static string QuestionChangeLastMiddleToBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are middle items with no lower items connected, it will be treat as child items now.Do you accept this?";
                    case "zh-cn": return "确定修正吗?";
                    default: return "There are middle items with no lower items connected, it will be treat as child items now.Do you accept this?";
                }
            }
        }
        /// <summary>
        /// Message text for a model check that found no problems.
        /// </summary>
        public static string ModelOk
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "Successful check,the model is correct.";
                    case "zh-cn": return "模型检测成功，没有发现错误";
                    default: return "Successful check,the model is correct.";
                }                
            }
        }
        /// <summary>
        /// This property and TooManyMidItems have the same English text and differ only in their
        /// Chinese text.
        /// </summary>
        public static string TooManyMidLayItems
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are more than 9 items in a layer, please laying them to other layer.";
                    case "zh-cn": return "同一层级布局的因素不应超过9个！";
                    default: return "There are more than 9 items in a layer, please laying them to other layer.";
                }                
            }
        }
        /// <summary>
        /// The limit of 9 exists here only as literal text in each language, so a different limit
        /// means editing every branch of this property by hand.
        /// </summary>
        public static string TooManyMidItems
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are more than 9 items in a layer, please laying them to other layer.";
                    case "zh-cn": return "中层因素不应超过9个!";
                    default: return "There are more than 9 items in a layer, please laying them to other layer.";
                }
            }
        }
        /// <summary>
        /// Message text for a model with more than 9 bottom items across the models being checked.
        /// </summary>
        public static string TooManyBottomItems
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are more than 9 bottom items in these models";
                    case "zh-cn": return "底层因素不应超过9个!";
                    default: return "There are more than 9 bottom items in these models";
                }
            }
        }
        /// <summary>
        /// Message text for a model with more than 7 layers; as with the item limits, the number
        /// appears only inside the strings.
        /// </summary>
        public static string TooManyMidLay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are more than 7 layers in a model, the relationship between layers are too far.";
                    case "zh-cn": return "模型层级不应多于7层";
                    default: return "There are more than 7 layers in a model, the relationship between layers are too far.";
                }                
            }
        }
        /// <summary>
        /// Message text for one item that has more than 9 connected items.
        /// </summary>
        public static string TooManyChild
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "There are more than 9 items connected on one item,keep the connection number less than 9";
                    case "zh-cn": return "子因素连接数量不应多于9个";
                    default: return "There are more than 9 items connected on one item,keep the connection number less than 9";
                }
                
            }
        }
        /// <summary>
        /// Unlike the full messages above, the English text here is an incomplete phrase ending in
        /// a space, so it reads as the opening of a longer message that a caller joins with other
        /// text.
        /// </summary>
        public static string PreNumberOfChildItemMoreThanXWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return "The number of a previous node with ";
                    case "zh-cn": return "";
                    default: return "The number of a previous node with ";
                }
                
            }
        }
        /// <summary>
        /// The English text here starts with a space and ends with a dangling "than ", which
        /// matches being placed after other text and before a further value.
        /// </summary>
        public static string SufNumberOfChildItemMoreThanXWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                String curCult = Thread.CurrentThread.CurrentUICulture.Name;
                switch (curCult.ToLower())
                {
                    case "en-us": return " childrens is more than ";
                    case "zh-cn": return "";
                    default: return " childrens is more than ";
                }
                
            }
        }
    }
}
