using System;

namespace CoreTempTranslator.Memento
{
    /// <summary>
    /// Undo/Redo is implemented with the Memento Design Pattern
    /// This interface defines the API of the Memento-States.
    /// </summary>
    internal interface IMementoState
    {
        /// <summary>
        /// Restores the saved state.
        /// </summary>
        IMementoState Restore();

        /// <summary>
        /// Provides the memento user a description of the operations performed by this class.
        /// </summary>
        String Description();
    }
}
