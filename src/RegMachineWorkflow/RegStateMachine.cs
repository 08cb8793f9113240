/*
 * Builds the registration state machine. It starts in WaitingRegTypeSelection. A
 * validating-registration event leads to WaitingValidationSubmit, and a casual one leads straight
 * to WaitingRegInfoSubmit. Agent or owner info submitted from WaitingValidationSubmit leads to
 * WaitingRegInfoSubmit, and submitted registration info leads to End, the completed state. Each
 * waiting state and ErrorOut opens with an SMSnapshot whose handler writes a stage label, and
 * every snapshot and event activity binds NextStage on the workflow root. No designed transition
 * enters ErrorOut; once entered, it snapshots and then moves to End.
 */
namespace RegMachineWorkflow
{
	using System;
	using System.ComponentModel;
	using System.Workflow.ComponentModel;
	using System.ComponentModel.Design;
	using System.Workflow.Runtime;
	using System.Workflow.Activities;
	using System.Workflow.Activities.Rules;

	public partial class RegStateMachine : StateMachineWorkflowActivity
	{
		#region Designer generated code

		/// <summary>
		/// This method is required for Visual Studio support
		/// </summary>
		private void InitializeComponent()
		{
			this.CanModifyActivities = true;
			System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Runtime.CorrelationToken correlationtoken1 = new System.Workflow.Runtime.CorrelationToken();
			System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Runtime.CorrelationToken correlationtoken2 = new System.Workflow.Runtime.CorrelationToken();
			System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Runtime.CorrelationToken correlationtoken3 = new System.Workflow.Runtime.CorrelationToken();
			System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Runtime.CorrelationToken correlationtoken4 = new System.Workflow.Runtime.CorrelationToken();
			System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Runtime.CorrelationToken correlationtoken5 = new System.Workflow.Runtime.CorrelationToken();
			System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Runtime.CorrelationToken correlationtoken6 = new System.Workflow.Runtime.CorrelationToken();
			System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Runtime.CorrelationToken correlationtoken7 = new System.Workflow.Runtime.CorrelationToken();
			System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Runtime.CorrelationToken correlationtoken8 = new System.Workflow.Runtime.CorrelationToken();
			System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.Runtime.CorrelationToken correlationtoken9 = new System.Workflow.Runtime.CorrelationToken();
			this.WaitingRegTypeSelection = new System.Workflow.Activities.StateActivity();
			this.WaitingValidationSubmit = new System.Workflow.Activities.StateActivity();
			this.WaitingRegInfoSubmit = new System.Workflow.Activities.StateActivity();
			this.End = new System.Workflow.Activities.StateActivity();
			this.ErrorOut = new System.Workflow.Activities.StateActivity();
			this.initializeWaitingRegTypeSelection = new System.Workflow.Activities.StateInitializationActivity();
			this.eventSinkValidatingRegSelected = new System.Workflow.Activities.EventDrivenActivity();
			this.eventSinkCasualRegSelected = new System.Workflow.Activities.EventDrivenActivity();
			this.initializeWaitingValidationSubmit = new System.Workflow.Activities.StateInitializationActivity();
			this.evenSinkAgentInfoSubmitted = new System.Workflow.Activities.EventDrivenActivity();
			this.eventSinkOwnerInfoSubmitted = new System.Workflow.Activities.EventDrivenActivity();
			this.eventSinkRegInfoSubmitted = new System.Workflow.Activities.EventDrivenActivity();
			this.initializeWaitingRegInfoSubmit = new System.Workflow.Activities.StateInitializationActivity();
			this.initializeErrorOut = new System.Workflow.Activities.StateInitializationActivity();
			this.smSnapshot1 = new ISMConnector_Activities.SMSnapshot();
			this.validatingRegSelected1 = new ISMConnector_Activities.ValidatingRegSelected();
			this.setStateActivity1 = new System.Workflow.Activities.SetStateActivity();
			this.casualRegSelected1 = new ISMConnector_Activities.CasualRegSelected();
			this.setStateActivity5 = new System.Workflow.Activities.SetStateActivity();
			this.smSnapshot2 = new ISMConnector_Activities.SMSnapshot();
			this.agentInfoSubmitted1 = new ISMConnector_Activities.AgentInfoSubmitted();
			this.setStateActivity2 = new System.Workflow.Activities.SetStateActivity();
			this.faultHandlersActivity1 = new System.Workflow.ComponentModel.FaultHandlersActivity();
			this.ownerInfoSubmitted2 = new ISMConnector_Activities.OwnerInfoSubmitted();
			this.setStateActivity3 = new System.Workflow.Activities.SetStateActivity();
			this.regInfoSubmitted2 = new ISMConnector_Activities.RegInfoSubmitted();
			this.setStateActivity4 = new System.Workflow.Activities.SetStateActivity();
			this.smSnapshot3 = new ISMConnector_Activities.SMSnapshot();
			this.smSnapshot4 = new ISMConnector_Activities.SMSnapshot();
			this.setStateActivity6 = new System.Workflow.Activities.SetStateActivity();
			// 
			// WaitingRegTypeSelection
			// 
			this.WaitingRegTypeSelection.Activities.Add(this.initializeWaitingRegTypeSelection);
			this.WaitingRegTypeSelection.Activities.Add(this.eventSinkValidatingRegSelected);
			this.WaitingRegTypeSelection.Activities.Add(this.eventSinkCasualRegSelected);
			this.WaitingRegTypeSelection.Name = "WaitingRegTypeSelection";
			// 
			// WaitingValidationSubmit
			// 
			this.WaitingValidationSubmit.Activities.Add(this.initializeWaitingValidationSubmit);
			this.WaitingValidationSubmit.Activities.Add(this.evenSinkAgentInfoSubmitted);
			this.WaitingValidationSubmit.Activities.Add(this.eventSinkOwnerInfoSubmitted);
			this.WaitingValidationSubmit.Name = "WaitingValidationSubmit";
			// 
			// WaitingRegInfoSubmit
			// 
			this.WaitingRegInfoSubmit.Activities.Add(this.eventSinkRegInfoSubmitted);
			this.WaitingRegInfoSubmit.Activities.Add(this.initializeWaitingRegInfoSubmit);
			this.WaitingRegInfoSubmit.Name = "WaitingRegInfoSubmit";
			// 
			// End
			// 
			this.End.Name = "End";
			// 
			// ErrorOut
			// 
			this.ErrorOut.Activities.Add(this.initializeErrorOut);
			this.ErrorOut.Name = "ErrorOut";
			// 
			// initializeWaitingRegTypeSelection
			// 
			this.initializeWaitingRegTypeSelection.Activities.Add(this.smSnapshot1);
			this.initializeWaitingRegTypeSelection.Name = "initializeWaitingRegTypeSelection";
			// 
			// eventSinkValidatingRegSelected
			// 
			this.eventSinkValidatingRegSelected.Activities.Add(this.validatingRegSelected1);
			this.eventSinkValidatingRegSelected.Activities.Add(this.setStateActivity1);
			this.eventSinkValidatingRegSelected.Name = "eventSinkValidatingRegSelected";
			// 
			// eventSinkCasualRegSelected
			// 
			this.eventSinkCasualRegSelected.Activities.Add(this.casualRegSelected1);
			this.eventSinkCasualRegSelected.Activities.Add(this.setStateActivity5);
			this.eventSinkCasualRegSelected.Name = "eventSinkCasualRegSelected";
			// 
			// initializeWaitingValidationSubmit
			// 
			this.initializeWaitingValidationSubmit.Activities.Add(this.smSnapshot2);
			this.initializeWaitingValidationSubmit.Name = "initializeWaitingValidationSubmit";
			// 
			// evenSinkAgentInfoSubmitted
			// 
			this.evenSinkAgentInfoSubmitted.Activities.Add(this.agentInfoSubmitted1);
			this.evenSinkAgentInfoSubmitted.Activities.Add(this.setStateActivity2);
			this.evenSinkAgentInfoSubmitted.Activities.Add(this.faultHandlersActivity1);
			this.evenSinkAgentInfoSubmitted.Name = "evenSinkAgentInfoSubmitted";
			// 
			// eventSinkOwnerInfoSubmitted
			// 
			this.eventSinkOwnerInfoSubmitted.Activities.Add(this.ownerInfoSubmitted2);
			this.eventSinkOwnerInfoSubmitted.Activities.Add(this.setStateActivity3);
			this.eventSinkOwnerInfoSubmitted.Name = "eventSinkOwnerInfoSubmitted";
			// 
			// eventSinkRegInfoSubmitted
			// 
			this.eventSinkRegInfoSubmitted.Activities.Add(this.regInfoSubmitted2);
			this.eventSinkRegInfoSubmitted.Activities.Add(this.setStateActivity4);
			this.eventSinkRegInfoSubmitted.Name = "eventSinkRegInfoSubmitted";
			// 
			// initializeWaitingRegInfoSubmit
			// 
			this.initializeWaitingRegInfoSubmit.Activities.Add(this.smSnapshot3);
			this.initializeWaitingRegInfoSubmit.Name = "initializeWaitingRegInfoSubmit";
			// 
			// initializeErrorOut
			// 
			this.initializeErrorOut.Activities.Add(this.smSnapshot4);
			this.initializeErrorOut.Activities.Add(this.setStateActivity6);
			this.initializeErrorOut.Name = "initializeErrorOut";
			// 
			// smSnapshot1
			// 
			activitybind1.Name = "RegStateMachine";
			activitybind1.Path = "NextStage";
			correlationtoken1.Name = "tkRegTypeSelection";
			correlationtoken1.OwnerActivityName = "WaitingRegTypeSelection";
			this.smSnapshot1.CorrelationToken = correlationtoken1;
			this.smSnapshot1.Name = "smSnapshot1";
			this.smSnapshot1.SetBinding(ISMConnector_Activities.SMSnapshot.nextStageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
			this.smSnapshot1.MethodInvoking += new System.EventHandler(this.SnapShotAtWaitingRegTypeSelection);
			// 
			// validatingRegSelected1
			// 
			activitybind2.Name = "RegStateMachine";
			activitybind2.Path = "NextStage";
			this.validatingRegSelected1.Address1 = null;
			this.validatingRegSelected1.AgentID = null;
			this.validatingRegSelected1.City = null;
			this.validatingRegSelected1.ContractNumber = null;
			correlationtoken2.Name = "tkRegTypeSelection";
			correlationtoken2.OwnerActivityName = "WaitingRegTypeSelection";
			this.validatingRegSelected1.CorrelationToken = correlationtoken2;
			this.validatingRegSelected1.Name = "validatingRegSelected1";
			this.validatingRegSelected1.SSN = null;
			this.validatingRegSelected1.SetBinding(ISMConnector_Activities.ValidatingRegSelected.CommandProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
			this.validatingRegSelected1.Invoked += new System.EventHandler<System.Workflow.Activities.ExternalDataEventArgs>(this.OnValidatingRegSelected);
			// 
			// setStateActivity1
			// 
			this.setStateActivity1.Name = "setStateActivity1";
			this.setStateActivity1.TargetStateName = "WaitingValidationSubmit";
			// 
			// casualRegSelected1
			// 
			activitybind3.Name = "RegStateMachine";
			activitybind3.Path = "NextStage";
			this.casualRegSelected1.Address1 = null;
			this.casualRegSelected1.AgentID = null;
			this.casualRegSelected1.City = null;
			this.casualRegSelected1.ContractNumber = null;
			correlationtoken3.Name = "tkRegTypeSelection";
			correlationtoken3.OwnerActivityName = "WaitingRegTypeSelection";
			this.casualRegSelected1.CorrelationToken = correlationtoken3;
			this.casualRegSelected1.Name = "casualRegSelected1";
			this.casualRegSelected1.SSN = null;
			this.casualRegSelected1.SetBinding(ISMConnector_Activities.CasualRegSelected.CommandProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
			this.casualRegSelected1.Invoked += new System.EventHandler<System.Workflow.Activities.ExternalDataEventArgs>(this.OnCasualRegSelected);
			// 
			// setStateActivity5
			// 
			this.setStateActivity5.Name = "setStateActivity5";
			this.setStateActivity5.TargetStateName = "WaitingRegInfoSubmit";
			// 
			// smSnapshot2
			// 
			activitybind4.Name = "RegStateMachine";
			activitybind4.Path = "NextStage";
			correlationtoken4.Name = "tokRegSM";
			correlationtoken4.OwnerActivityName = "RegStateMachine";
			this.smSnapshot2.CorrelationToken = correlationtoken4;
			this.smSnapshot2.Name = "smSnapshot2";
			this.smSnapshot2.SetBinding(ISMConnector_Activities.SMSnapshot.nextStageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
			this.smSnapshot2.MethodInvoking += new System.EventHandler(this.SnapShotAtWaitingValidationSubmit);
			// 
			// agentInfoSubmitted1
			// 
			activitybind5.Name = "RegStateMachine";
			activitybind5.Path = "NextStage";
			this.agentInfoSubmitted1.Address1 = null;
			this.agentInfoSubmitted1.AgentID = null;
			this.agentInfoSubmitted1.City = null;
			this.agentInfoSubmitted1.ContractNumber = null;
			correlationtoken5.Name = "tokRegSM";
			correlationtoken5.OwnerActivityName = "RegStateMachine";
			this.agentInfoSubmitted1.CorrelationToken = correlationtoken5;
			this.agentInfoSubmitted1.Name = "agentInfoSubmitted1";
			this.agentInfoSubmitted1.SSN = null;
			this.agentInfoSubmitted1.SetBinding(ISMConnector_Activities.AgentInfoSubmitted.CommandProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
			this.agentInfoSubmitted1.Invoked += new System.EventHandler<System.Workflow.Activities.ExternalDataEventArgs>(this.OnAgentInfoSubmitted);
			// 
			// setStateActivity2
			// 
			this.setStateActivity2.Name = "setStateActivity2";
			this.setStateActivity2.TargetStateName = "WaitingRegInfoSubmit";
			// 
			// faultHandlersActivity1
			// 
			this.faultHandlersActivity1.Name = "faultHandlersActivity1";
			// 
			// ownerInfoSubmitted2
			// 
			activitybind6.Name = "RegStateMachine";
			activitybind6.Path = "NextStage";
			this.ownerInfoSubmitted2.Address1 = null;
			this.ownerInfoSubmitted2.AgentID = null;
			this.ownerInfoSubmitted2.City = null;
			this.ownerInfoSubmitted2.ContractNumber = null;
			correlationtoken6.Name = "tokRegSM";
			correlationtoken6.OwnerActivityName = "RegStateMachine";
			this.ownerInfoSubmitted2.CorrelationToken = correlationtoken6;
			this.ownerInfoSubmitted2.Name = "ownerInfoSubmitted2";
			this.ownerInfoSubmitted2.SSN = null;
			this.ownerInfoSubmitted2.SetBinding(ISMConnector_Activities.OwnerInfoSubmitted.CommandProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
			this.ownerInfoSubmitted2.Invoked += new System.EventHandler<System.Workflow.Activities.ExternalDataEventArgs>(this.OnOwnerInfoSubmitted);
			// 
			// setStateActivity3
			// 
			this.setStateActivity3.Name = "setStateActivity3";
			this.setStateActivity3.TargetStateName = "WaitingRegInfoSubmit";
			// 
			// regInfoSubmitted2
			// 
			activitybind7.Name = "RegStateMachine";
			activitybind7.Path = "NextStage";
			this.regInfoSubmitted2.Address1 = null;
			this.regInfoSubmitted2.AgentID = null;
			this.regInfoSubmitted2.City = null;
			this.regInfoSubmitted2.ContractNumber = null;
			correlationtoken7.Name = "tkRegInfoSubmit";
			correlationtoken7.OwnerActivityName = "WaitingRegInfoSubmit";
			this.regInfoSubmitted2.CorrelationToken = correlationtoken7;
			this.regInfoSubmitted2.Name = "regInfoSubmitted2";
			this.regInfoSubmitted2.SSN = null;
			this.regInfoSubmitted2.SetBinding(ISMConnector_Activities.RegInfoSubmitted.CommandProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
			this.regInfoSubmitted2.Invoked += new System.EventHandler<System.Workflow.Activities.ExternalDataEventArgs>(this.OnRegInfoSubmitted);
			// 
			// setStateActivity4
			// 
			this.setStateActivity4.Name = "setStateActivity4";
			this.setStateActivity4.TargetStateName = "End";
			// 
			// smSnapshot3
			// 
			activitybind8.Name = "RegStateMachine";
			activitybind8.Path = "NextStage";
			correlationtoken8.Name = "tkRegInfoSubmit";
			correlationtoken8.OwnerActivityName = "WaitingRegInfoSubmit";
			this.smSnapshot3.CorrelationToken = correlationtoken8;
			this.smSnapshot3.Name = "smSnapshot3";
			this.smSnapshot3.SetBinding(ISMConnector_Activities.SMSnapshot.nextStageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
			this.smSnapshot3.MethodInvoking += new System.EventHandler(this.SnapShotAtWaitingRegInfoSubmt);
			// 
			// smSnapshot4
			// 
			activitybind9.Name = "RegStateMachine";
			activitybind9.Path = "NextStage";
			correlationtoken9.Name = "errTok";
			correlationtoken9.OwnerActivityName = "ErrorOut";
			this.smSnapshot4.CorrelationToken = correlationtoken9;
			this.smSnapshot4.Name = "smSnapshot4";
			this.smSnapshot4.SetBinding(ISMConnector_Activities.SMSnapshot.nextStageProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
			this.smSnapshot4.MethodInvoking += new System.EventHandler(this.SnapShotAtErrorOut);
			// 
			// setStateActivity6
			// 
			this.setStateActivity6.Name = "setStateActivity6";
			this.setStateActivity6.TargetStateName = "End";
			// 
			// RegStateMachine
			// 
			this.Activities.Add(this.WaitingRegTypeSelection);
			this.Activities.Add(this.WaitingValidationSubmit);
			this.Activities.Add(this.WaitingRegInfoSubmit);
			this.Activities.Add(this.End);
			this.Activities.Add(this.ErrorOut);
			this.CompletedStateName = "End";
			this.DynamicUpdateCondition = null;
			this.InitialStateName = "WaitingRegTypeSelection";
			this.Name = "RegStateMachine";
			this.CanModifyActivities = false;

		}

		#endregion

		private StateActivity WaitingRegTypeSelection;

		private StateInitializationActivity initializeWaitingRegTypeSelection;

		private ISMConnector_Activities.SMSnapshot smSnapshot1;

		private EventDrivenActivity eventSinkValidatingRegSelected;

		private ISMConnector_Activities.ValidatingRegSelected validatingRegSelected1;

		private SetStateActivity setStateActivity1;

		private EventDrivenActivity eventSinkCasualRegSelected;

		private ISMConnector_Activities.CasualRegSelected casualRegSelected1;

		private SetStateActivity setStateActivity5;

		private StateActivity WaitingValidationSubmit;

		private StateInitializationActivity initializeWaitingValidationSubmit;

		private ISMConnector_Activities.SMSnapshot smSnapshot2;

		private EventDrivenActivity evenSinkAgentInfoSubmitted;

		private ISMConnector_Activities.AgentInfoSubmitted agentInfoSubmitted1;

		private SetStateActivity setStateActivity2;

		private FaultHandlersActivity faultHandlersActivity1;

		private EventDrivenActivity eventSinkOwnerInfoSubmitted;

		private ISMConnector_Activities.OwnerInfoSubmitted ownerInfoSubmitted2;

		private SetStateActivity setStateActivity3;

		/// <summary>
		/// OnAgentInfoSubmitted looks up this state and its initialization by name, so renaming
		/// either one breaks the runtime reroute to ErrorOut.
		/// </summary>
		private StateActivity WaitingRegInfoSubmit;

		private EventDrivenActivity eventSinkRegInfoSubmitted;

		private ISMConnector_Activities.RegInfoSubmitted regInfoSubmitted2;

		private SetStateActivity setStateActivity4;

		private StateInitializationActivity initializeWaitingRegInfoSubmit;

		private ISMConnector_Activities.SMSnapshot smSnapshot3;

		private StateActivity End;

		private StateActivity ErrorOut;

		private StateInitializationActivity initializeErrorOut;

		private ISMConnector_Activities.SMSnapshot smSnapshot4;

		private SetStateActivity setStateActivity6;
	}
}
