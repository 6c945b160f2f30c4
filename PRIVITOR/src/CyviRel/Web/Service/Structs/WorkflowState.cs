using CyviRel.Web.Service.Extension;
using System.Collections.Generic;

namespace CyviRel.Web.Service.Structs
{
	/// <summary>
	/// Represents a state in a workflow.
	/// </summary>
	[System.Serializable]
	public class WorkflowState
	{
		/// <summary>
		/// Gets or sets the display name of the state.
		/// </summary>
		public string Name;

		/// <summary>
		/// Gets or sets the unique integer id of the state.
		/// </summary>
		public int ID;

		/// <summary>
		/// Gets or sets a value indicating whether the state can be selected in the user interface.
		/// </summary>
        [System.ComponentModel.DefaultValue(false)]
		public bool Selectable;

		/// <summary>
		/// Initializes a new instance of <see cref="WorkflowState"/>.
		/// </summary>
		/// <param name="state">The underlying state.</param>
		public WorkflowState(CyviRelAPI.State state)
		{
			// Copies only the name, ID and selectable flag from the COM state.
			this.Name = state.Name;
			this.ID = state.ID;
			this.Selectable = state.Selectable;
		}

		/// <summary>
		/// Initializes a new instance of <see cref="WorkflowState"/>.
		/// </summary>
		public WorkflowState()
		{
		}

		/// <summary>
		/// Parses the collection of state.
		/// </summary>
		public static WorkflowState[] ParseCollection(CyviRelAPI.States states)
		{
			// Keeps the order of the COM collection. An empty collection gives an empty array.
			var result = new List<WorkflowState>();
			foreach (CyviRelAPI.State state in states)
			{
				result.Add(new WorkflowState(state));
			}
			return result.ToArray();
		}
	}
}
