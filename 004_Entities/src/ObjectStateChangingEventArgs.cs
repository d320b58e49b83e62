namespace MileLio.Entities
{
    /// <summary>
    /// Event Arguments class for Object State Changing Event
    /// </summary>
	public class ObjectStateChangingEventArgs : System.EventArgs
	{
		private ObjectState _newState;

		/// <summary>
		/// Writable, so the carried state can change after construction.
		/// </summary>
		public ObjectState NewState
		{
			get => _newState;
			set => _newState = value;
		}
	}
}
