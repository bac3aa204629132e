namespace AhpCtrl.UndoRedo
{
    /// <summary>
    /// 撤销出栈后调用
    /// </summary>
    public delegate void TobeCalledAfterPopFromUndo(UndoRedoEntity entity);

    /// <summary>
    /// 重做出栈后调用
    /// </summary>
    public delegate void TobeCalledAfterPopFromRedo(UndoRedoEntity entity);
}
