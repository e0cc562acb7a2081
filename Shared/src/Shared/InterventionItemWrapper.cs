/*
 * Wraps one intervention result for list binding. It exposes the result's order id, message and
 * tagged items as read-only pass-through properties, plus a command that hands the wrapped result
 * to the owning view model for approval.
 */
using System.Collections.Generic;
using Cirrious.MvvmCross.ViewModels;

namespace Shared
{
    public class InterventionItemWrapper
    {
        private AbstractInterventionResult interventionResult;
        private OperatorInterventionViewModel viewModel;

        public InterventionItemWrapper(AbstractInterventionResult interventionResult, OperatorInterventionViewModel viewModel)
        {
            this.interventionResult = interventionResult;
            this.viewModel = viewModel;
        }

        public IMvxCommand InterventionSelectedCommand {
            get {
                // A new command is built on every get. Its parameter is ignored, so approval
                // always uses the wrapped result and not whatever the view passes in.
                return new MvxCommand<InterventionItemWrapper> (result => {
                    viewModel.ApproveInterventionResult(interventionResult);
                });
            }
        }

        public long orderId
        {
            get {
                return interventionResult.orderId;
            }
        }

        public string message
        {
            get {
                return interventionResult.message;
            }
        }

        public List<Item> items
        {
            get {
                return interventionResult.taggedItems;
            }
        }

        public AbstractInterventionResult result
        {
            get {
                return interventionResult;
            }
        }
    }
}
