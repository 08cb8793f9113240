/*
 * Supplies the NextStage property and the handlers that the designer half wires up. Entering a
 * state fires its snapshot handler, which stores that state's stage label in NextStage. The bound
 * activities read and write the same property, so it carries the current stage to whatever drives
 * the workflow. OnAgentInfoSubmitted is the only handler that changes control flow: a failed agent
 * check rewrites the running instance so that it leaves for ErrorOut.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;

namespace RegMachineWorkflow
{
	[WorkflowMarkupSourceAttribute(@"C:\Working\SinglePageFlowSolution\RegMachineWorkflow\RegStateMachine.xoml", "700577C2CFD8429E5B851BF7B82E97E4")]
	public partial class RegStateMachine : StateMachineWorkflowActivity
	{

		/// <summary>
		/// Registering NextStage as a dependency property lets the ActivityBind paths named
		/// "NextStage" resolve to this value on the workflow instance.
		/// </summary>
		public static DependencyProperty NextStageProperty = DependencyProperty.Register("NextStage", typeof(string), typeof(RegStateMachine));

		public RegStateMachine()
		{
			InitializeComponent();
		}

		[Category("Parameters")]
		[Description("NextStage Dependency Property so WF Runtime can manage Isolation issue correctly")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public string NextStage
		{
			get
			{
				return (string)base.GetValue(NextStageProperty);
			}
			set
			{
				base.SetValue(NextStageProperty, value);
			}
		}

		#region event handlers
		private void OnRegInfoSubmitted(object sender, ExternalDataEventArgs e)
		{
			NextStage = "end";
		}

		private void OnAgentInfoSubmitted(object sender, ExternalDataEventArgs e)
		{
			// Both casts assume the event comes from a FENTETO.IProcessing sender carrying
			// FENTETO.RegEventArgs; any other type throws InvalidCastException.
			FENTETO.IProcessing prc = (FENTETO.IProcessing)sender;
			FENTETO.RegEventArgs reg = (FENTETO.RegEventArgs)e;

			if (prc.Process("AgentValidation", reg) == false)
			{
				System.Workflow.ComponentModel.WorkflowChanges changes = new System.Workflow.ComponentModel.WorkflowChanges(this);
				StateActivity waitingRegInfoSubmit = changes.TransientWorkflow.Activities["WaitingRegInfoSubmit"] as StateActivity;
				StateInitializationActivity initializeWaitingRegInfoSubmit = waitingRegInfoSubmit.Activities["initializeWaitingRegInfoSubmit"] as StateInitializationActivity;
				SetStateActivity setState = new SetStateActivity();
				setState.TargetStateName = "ErrorOut";
				// Index 0 puts the transition ahead of smSnapshot3. After setStateActivity2 enters
				// WaitingRegInfoSubmit, this instance moves on to ErrorOut instead of waiting for
				// registration info.
				initializeWaitingRegInfoSubmit.Activities.Insert(0, setState);
				changes.Validate();
				ApplyWorkflowChanges(changes);
			}
		}

		private void OnOwnerInfoSubmitted(object sender, ExternalDataEventArgs e)
		{
		}

		private void OnCasualRegSelected(object sender, ExternalDataEventArgs e)
		{
		}

		private void OnValidatingRegSelected(object sender, ExternalDataEventArgs e)
		{
		}

		private void SnapShotAtWaitingRegTypeSelection(object sender, EventArgs e)
		{
			NextStage = "selectRegType";
		}
		private void SnapShotAtWaitingValidationSubmit(object sender, EventArgs e)
		{
			NextStage = "submitValidationInfo";
		}

		private void SnapShotAtWaitingRegInfoSubmt(object sender, EventArgs e)
		{
			NextStage = "submitRegInfo";
		}

		private void SnapShotAtErrorOut(object sender, EventArgs e)
		{
			NextStage = "End";
		}
		#endregion

	}
}
