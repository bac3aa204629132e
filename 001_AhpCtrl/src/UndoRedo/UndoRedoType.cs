using System.Runtime.Serialization.Formatters.Binary;

using Netron.GraphLib;

namespace AhpCtrl.UndoRedo
{
	/// <summary>
	/// Undo redo command type
	/// </summary>
	public enum UndoRedoType
	{
		AddItem,
		AddConn,
		AddItemsAndConns,
		DelItemsAndConns,
		MoveResizeItems,
		ChangeItemText,
		ChangeItemCommentText,
		NA
	}
}
