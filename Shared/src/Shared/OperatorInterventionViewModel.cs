/*
 * Lists the interventions the server still holds unapproved and lets the operator approve them one
 * by one. Start begins the load, and its callback deserializes the results and wraps each one,
 * together with this view model, in an InterventionItemWrapper for the list. Every change replaces
 * the whole list through the Interventions setter, so the bound view is told to redraw.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;

namespace Shared
{
    /// <summary>
    /// The interventions waiting for an operator; approving one sends it and takes it off the list.
    /// </summary>
    public class OperatorInterventionViewModel : BaseViewModel
    {
        private List<InterventionItemWrapper> _interventions = new List<InterventionItemWrapper>();

        public override void Start()
        {
            loadInterventions();
            base.Start();
        }

        public List<InterventionItemWrapper> Interventions
        {
            get { return _interventions; }
            set
            {
                _interventions = value;
                RaisePropertyChanged(() => Interventions);
            }
        }

        public async void ApproveInterventionResult(AbstractInterventionResult interventionResult)
        {
            // With no response callback, GeneralAsyncLoad's result alone decides; on failure the
            // flag and the list stay as they were.
            if (await GeneralAsyncLoad(Configuration.getApproveInterventionFullURL(interventionResult.id), null))
            {
                interventionResult.approved = true;
                // The class defines no equality of its own, so this drops only the row holding
                // this very result object.
                Interventions = Interventions.Where(i => i.result != interventionResult).ToList();
            }
        }

        private async void loadInterventions()
        {
            await GeneralAsyncLoad(Configuration.getUnApprovedInterventionsFullURL(), processInterventionsResponse);
        }

        private void processInterventionsResponse(HttpResponseMessage stream, bool silent)
        {
            var content = stream.Content.ReadAsStringAsync().Result;
            Interventions = JsonConvert.DeserializeObject<List<AbstractInterventionResult>>(content)
                .Select(r => new InterventionItemWrapper(r, this)).ToList();
        }
    }
}
