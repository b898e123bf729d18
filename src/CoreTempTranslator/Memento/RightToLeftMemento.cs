namespace CoreTempTranslator.Memento
{
    /// <summary>
    /// Memento state for the RightToLeft property.
    /// </summary>
    internal partial class RightToLeftMemento : IMementoState
    {
        public RightToLeftMemento()
        {
        }
    }
}
