/*
 * Keeps undo and redo history as two stacks of IMementoState snapshots. A new edit goes through
 * SaveState, which pushes onto the undo stack and clears redo. Undo and Redo pop from one stack,
 * apply the snapshot with Restore, and push the snapshot Restore returns onto the other stack. The
 * four events report when a stack becomes empty or non-empty, so listeners can toggle undo and
 * redo controls.
 */
namespace CoreTempTranslator.Memento
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    #endregion

    internal class MementoManager
    {
        #region Instance fields

        private readonly Stack<IMementoState> r_RedoStack;
        private readonly Stack<IMementoState> r_UndoStack;

        #endregion

        #region Constructor

        public MementoManager()
        {
            r_UndoStack = new Stack<IMementoState>();
            r_RedoStack = new Stack<IMementoState>();
        }

        #endregion

        #region Events

        public event EventHandler UndoStackEmpty;
        public event EventHandler RedoStackEmpty;
        public event EventHandler UndoStackNotEmpty;
        public event EventHandler RedoStackNotEmpty;

        #endregion

        #region Methods

        /// <summary>
        /// A null state is ignored. Any new state discards the redo history, since those states no
        /// longer follow the current data; both events fire on every save, even when neither stack
        /// changed between empty and non-empty.
        /// </summary>
        public void SaveState(IMementoState i_State)
        {
            if (i_State != null)
            {
                r_RedoStack.Clear();
                r_UndoStack.Push(i_State);

                OnRedoStackEmpty();
                OnUndoStackNotEmpty();
            }
        }

        public IMementoState Undo()
        {
            IMementoState result = null;

            if (r_UndoStack.Count > 0)
            {
                IMementoState state = r_UndoStack.Pop();
                // Restore applies the saved state and returns a snapshot of what it replaced; that
                // snapshot goes on the redo stack so Redo can put the replaced text back.
                result = state.Restore();
                r_RedoStack.Push(result);

                if (r_UndoStack.Count == 0)
                {
                    OnUndoStackEmpty();
                }

                // A count of 1 means the stack was empty before this push, so the event fires only
                // on that transition: two undos in a row raise RedoStackNotEmpty once.
                if (r_RedoStack.Count == 1)
                {
                    OnRedoStackNotEmpty();
                }
            }

            return result;
        }

        public IMementoState Redo()
        {
            IMementoState result = null;

            if (r_RedoStack.Count > 0)
            {
                IMementoState state = r_RedoStack.Pop();
                result = state.Restore();
                r_UndoStack.Push(result);

                if (r_RedoStack.Count == 0)
                {
                    OnRedoStackEmpty();
                }

                if (r_UndoStack.Count == 1)
                {
                    OnUndoStackNotEmpty();
                }
            }

            return result;
        }

        #endregion

        #region Propagates Events

        protected void OnUndoStackNotEmpty()
        {
            if (UndoStackNotEmpty != null)
            {
                UndoStackNotEmpty(this, EventArgs.Empty);
            }
        }

        protected void OnRedoStackNotEmpty()
        {
            if (RedoStackNotEmpty != null)
            {
                RedoStackNotEmpty(this, EventArgs.Empty);
            }
        }

        protected void OnUndoStackEmpty()
        {
            if (UndoStackEmpty != null)
            {
                UndoStackEmpty(this, EventArgs.Empty);
            }
        }

        protected void OnRedoStackEmpty()
        {
            if (RedoStackEmpty != null)
            {
                RedoStackEmpty(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
