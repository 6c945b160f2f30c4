// Stands in for the vault server's API (in production a COM library that talks to the server).
// Workflows: the states an object may move to, and the signature settings of a transition.
using System.Linq;
using System.Runtime.InteropServices;

namespace CyviRelAPI
{
    public partial class VaultWorkflowOperations : VaultOperationsBase
    {
        internal VaultWorkflowOperations(Vault vault) : base(vault) { }

        /// <summary>The current state and the states that transitions lead to from it (all states when there is none).</summary>
        public States GetWorkflowStatesEx(int Workflow, TypedValue CurrentState, ObjVer ObjVer = null)
        {
            lock (Store.Lock)
            {
                V.Check();
                var w = D.Workflow(Workflow);
                int cur = CurrentState == null || CurrentState.IsNULL() ? 0 : CurrentState.GetLookupID();
                var res = new States();
                foreach (var s in w.States)
                {
                    bool reachable = cur == 0 || s.ID == cur || w.Transitions.Any(t => t.From == cur && t.To == s.ID);
                    if (reachable) res.Add(-1, new State { ID = s.ID, Name = s.Name, Selectable = s.ID != cur || cur == 0 });
                }
                return res;
            }
        }

        public States GetWorkflowStates(int Workflow) => GetWorkflowStatesEx(Workflow, null);

        public StateTransitionSignatureSettings GetStateTransitionSignatureSettings(int StateFrom, int StateTo)
        {
            lock (Store.Lock)
            {
                V.Check();
                var t = D.Workflows.SelectMany(w => w.Transitions).FirstOrDefault(x => x.From == StateFrom && x.To == StateTo);
                if (t == null) return new StateTransitionSignatureSettings();
                return new StateTransitionSignatureSettings { Required = t.Signature, Meaning = t.Meaning ?? "", Reason = t.Reason ?? "" };
            }
        }
    }
}
