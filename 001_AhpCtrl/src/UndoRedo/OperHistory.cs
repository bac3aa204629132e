/*
 * Keeps undo and redo stacks of entries. AddHistory pushes an entry onto the undo stack and
 * empties the redo stack. Undo moves the top entry to the redo stack after calling its after-undo
 * callback, and Redo moves it back after calling its after-redo callback. The callbacks do the
 * restoring; this class only keeps the entries in order.
 */
using System.Collections;
using System.Collections.Generic;

namespace AhpCtrl.UndoRedo
{
    public class OperHistory
    {
        private Stack<object> _undo;
        private Stack<object> _redo;

        /// <summary>
        /// Capacity only sets the starting size of each stack; pushing beyond it still works
        /// because Stack grows.
        /// </summary>
        public OperHistory(int stackCapacity)
        {
            _undo = new Stack<object>(stackCapacity);
            _redo = new Stack<object>(stackCapacity);

        }

        public void AddHistory(UndoRedoEntity entity)
        {
            // An entry with Count zero is dropped, so it leaves the redo stack intact.
            if (entity.Count != 0)
            {
                this._undo.Push(entity);
                this._redo.Clear();
            }
        }

        public bool CanUndo()
        {
            if (_undo.Count <= 0) return false;
            return true;
        }
        public bool CanRedo()
        {
            if (_redo.Count <= 0) return false;
            return true;
        }

        public void Undo()
        {

            if (_undo.Count > 0)
            {
                UndoRedoEntity e = (UndoRedoEntity)_undo.Pop();
                if (e.CallMeAfterUndo != null)
                {
                    // The entry is already popped here, so if the callback throws, the entry is on
                    // neither stack.
                    e.CallMeAfterUndo(e);
                }
                _redo.Push(e);
            }
        }

        public void Redo()
        {
            if (_redo.Count > 0)
            {

                UndoRedoEntity e = (UndoRedoEntity)_redo.Pop();
                if (e.CallMeAfterRedo != null)
                {
                    e.CallMeAfterRedo(e);
                }
                _undo.Push(e);
            }
        }

        public void Clear()
        {
            _undo.Clear();
            _redo.Clear();
        }

        public UndoRedoEntity GetUndoEntityByIndex(int index)
        {
            // ToArray lists entries from the top down, so index 0 is the newest; an index out of
            // range throws.
            var undoentities = this._undo.ToArray();
            return (UndoRedoEntity)undoentities[index];
        }
        public UndoRedoEntity GetRedoEntityByIndex(int index)
        {
            var undoentities = this._redo.ToArray();
            return (UndoRedoEntity)undoentities[index];
        }

        

        public int UndoStackCount => this._undo.Count;

        public int RedoStackCount => this._redo.Count;


    }


}
