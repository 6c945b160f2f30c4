/*
 * Converts a workflow-state COM object into plain public fields, and carries the settings for a
 * state transition. The ObjectWorkflowState constructor wraps the state and the workflow in
 * PropertyValue objects. For each one whose lookup value is not null, it fills the ID, the
 * unlocalized name and the hidden flag, and sets the matching Has flag.
 * ExtendedObjectWorkflowState adds an Authentication to the copied state.
 */
namespace CyviRel.Web.Service.Structs
{
    using System;
    using System.Xml.Serialization;
    using CyviRelAPI;
    using System.Xml.Schema;
    using PRIVITOR;

    /// <summary>
    /// Settings for a workflow state transition.
    /// </summary>
    public class StateTransitionSettings
    {
        public string meaning;
        public string reason;
        public string MFAuthType;

        public StateTransitionSettings(string meaning, string reason, string MFAuthType)
        {
            this.meaning = meaning;
            this.reason = reason;
            this.MFAuthType = MFAuthType;
        }
    }

    /// <summary>
    /// Workflow state of an object.
    /// </summary>
    [Serializable]
    public class ObjectWorkflowState
    {

        #region Properties
        public PropertyValue State;
        public int? StateID;
        public bool? StateHidden;
        public string StateName;
        /// <summary>
        /// Starts false and becomes true only when the state lookup is not null; StateID, StateName
        /// and StateHidden stay null otherwise.
        /// </summary>
        public Boolean? HasState = false;

        public PropertyValue Workflow;
        public int? WorkflowID;
        public bool? WorkflowHidden;
        public string WorkflowName;
        public Boolean? HasWorkflow = false;

        public string VersionComment;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructs the workflow state from the COM object.
        /// </summary>
        /// <param name="state">COM object.</param>
        public ObjectWorkflowState(ObjectVersionWorkflowState state)
        {
            // Both PropertyValue wrappers are built before the null checks, so they exist even
            // when the state or workflow is empty.
            Workflow = new PropertyValue(state.Workflow);
            State = new PropertyValue(state.State);
            // The guard keeps GetLookupID and GetValueAsLookup from running on a null lookup
            // value.
            if (!state.State.Value.IsNULL())
            {
                HasState = true;
                StateID = state.State.Value.GetLookupID();
                StateName = state.State.GetValueAsUnlocalizedText();
                StateHidden = state.State.Value.GetValueAsLookup().Hidden;
            }
            if (!state.Workflow.Value.IsNULL())
            {
                HasWorkflow = true;
                WorkflowID = state.Workflow.Value.GetLookupID();
                WorkflowName = state.Workflow.GetValueAsUnlocalizedText();
                WorkflowHidden = state.Workflow.Value.GetValueAsLookup().Hidden;
            }
            // The version comment is read whether or not a state or workflow is set.
            VersionComment = state.VersionComment.GetValueAsUnlocalizedText();
             
        }

        /// <summary>
        /// Leaves HasState and HasWorkflow false and every other field null.
        /// </summary>
        public ObjectWorkflowState() { }
        #endregion
    }

    public class ExtendedObjectWorkflowState : ObjectWorkflowState
    {
        private CyviRel.Web.Service.Structs.Input.Authentication authentication;

        public ExtendedObjectWorkflowState() { }

        public CyviRel.Web.Service.Structs.Input.Authentication Authentication
        {
            get { return authentication; }
            set { authentication = value; }
        }
    }
}
