/*
 * Groups the items recorded for one undo or redo step under a single operation type. Items are
 * appended with Add, read back by position through the indexer, counted, and cleared. OperateType
 * turns the stored type into a label, Chinese or English, chosen by the current thread's UI
 * culture. Two public delegate fields hold the after-undo and after-redo callbacks.
 */
using System;
using System.Collections;

namespace AhpCtrl.UndoRedo
{
    public partial class UndoRedoEntity
    {
        /// <summary>
        /// Items are kept in the order added, with an initial capacity of 6.
        /// </summary>
        private ArrayList undolist = new ArrayList(6);
        /// <summary>
        /// Starts as NA; the constructor replaces it with its argument.
        /// </summary>
        private UndoRedoType operType = UndoRedoType.NA;

        public TobeCalledAfterPopFromUndo CallMeAfterUndo;
        public TobeCalledAfterPopFromRedo CallMeAfterRedo;

        public UndoRedoEntity(UndoRedoType operType, int initCapacity)
        {
            this.operType = operType;
        }

        public ItemUndoRedo this[int index]
        {
            get
            {
                // The index must lie in 0 to Count-1, or ArrayList throws
                // ArgumentOutOfRangeException. Add only accepts ItemUndoRedo, so the cast holds,
                // and a null that was added comes back as null.
                return (ItemUndoRedo)undolist[index];
            }
        }

        public void Add(ItemUndoRedo item)
        {
            // There is no duplicate or null check, so the same item can be stored twice.
            undolist.Add(item);
        }

        public void Clear()
        {
            // Only the items are removed; the operation type and the callbacks stay as they were.
            undolist.Clear();
        }

        public int Count
        {
            get
            {
                return undolist.Count;
            }
        }

        public string OperateType
        {
            get
            {
                // The name is lowercased, so "zh-CN" becomes "zh-cn" and matches below. Any other
                // culture, including "zh-TW" or plain "zh", gets the English labels.
                string language = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                language = language.ToLower();

                switch (operType)
                {
                    case UndoRedoType.AddItem:
                        if (language == "zh-cn")
                            return "新增元素(图元)";
                        else
                            return "New Items";
                    case UndoRedoType.AddConn:
                        if (language == "zh-cn")
                            return "新增连接";
                        else
                            return "New Links";
                    case UndoRedoType.AddItemsAndConns:
                        if (language == "zh-cn")
                            return "复制粘贴";
                        else
                            return "Copy Paste";
                    case UndoRedoType.DelItemsAndConns:
                        if (language == "zh-cn")
                            return "删除图元和连接";
                        else
                            return "Del Items and Links";
                    case UndoRedoType.MoveResizeItems:
                        if (language == "zh-cn")
                            return "移动和改变大小";
                        else
                            return "Move And Resize";
                    case UndoRedoType.ChangeItemText:
                        if (language == "zh-cn")
                            return "编辑文本";
                        else
                            return "Text Edition";
                    case UndoRedoType.ChangeItemCommentText:
                        if (language == "zh-cn")
                            return "编辑注释";
                        else
                            return "Comment Edition";
                    case UndoRedoType.NA:
                        if (language == "zh-cn")
                            return "无";
                        else
                            return "None";
                    // A type value matched by none of the cases above gives "Unknown" in every
                    // culture.
                    default:
                        return "Unknown";
                }
            }
        }
    }
}
