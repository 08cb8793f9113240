/*
 * Drives one state machine workflow from a single page. The first request creates and starts an
 * instance and keeps its id in ViewState. Each button raises a LocalService event for that
 * instance, built from the text boxes. Run then executes the instance's queued work and reads the
 * next stage from the service's snapshot, which decides the panels and buttons shown.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Workflow.Runtime;
using RegMachineWorkflow;

namespace FENTETO {
  /// <summary>
  /// The one page: each button raises its LocalService event for the instance kept in ViewState,
  /// runs the workflow and shows the stage that the workflow snapshots.
  /// </summary>
  public class Default : Page {
    protected Label StageLabel;
    protected Panel SelectRegTypePanel;
    protected Panel InfoPanel;
    protected Panel EndPanel;
    protected TextBox AgentID;
    protected TextBox SSN;
    protected TextBox Address1;
    protected TextBox City;
    protected TextBox ContractNumber;
    protected Button AgentButton;
    protected Button OwnerButton;
    protected Button RegInfoButton;

    protected void Page_Load(object sender, EventArgs e) {
      // Only the first request creates an instance; postbacks reuse the id kept in ViewState, so
      // each page view keeps its own workflow.
      if (!IsPostBack) {
        WorkflowInstance instance = Global.Runtime.CreateWorkflow(typeof(RegStateMachine));
        instance.Start();
        ViewState["InstanceId"] = instance.InstanceId;
        Run();
      }
    }

    protected void ValidatingButton_Click(object sender, EventArgs e) {
      Global.Service.RaiseEvent_ValidatingRegSelected(new TestProcessor(), Submitted());
      Run();
    }

    protected void CasualButton_Click(object sender, EventArgs e) {
      Global.Service.RaiseEvent_CasualRegSelected(new TestProcessor(), Submitted());
      Run();
    }

    protected void AgentButton_Click(object sender, EventArgs e) {
      Global.Service.RaiseEvent_AgentInfoSubmitted(new TestProcessor(), Submitted());
      Run();
    }

    protected void OwnerButton_Click(object sender, EventArgs e) {
      Global.Service.RaiseEvent_OwnerInfoSubmitted(new TestProcessor(), Submitted());
      Run();
    }

    protected void RegInfoButton_Click(object sender, EventArgs e) {
      Global.Service.RaiseEvent_RegInfoSubmitted(new TestProcessor(), Submitted());
      Run();
    }

    /// <summary>
    /// Combines the saved instance id, the stage from the previous Run and the current text box
    /// values; until the first Run, the saved stage is null.
    /// </summary>
    private RegEventArgs Submitted() {
      RegEventArgs args = new RegEventArgs((Guid)ViewState["InstanceId"], (string)ViewState["Stage"]);
      args.AgentID = AgentID.Text;
      args.SSN = SSN.Text;
      args.Address1 = Address1.Text;
      args.City = City.Text;
      args.ContractNumber = ContractNumber.Text;
      return args;
    }

    private void Run() {
      // The manual scheduler runs the instance on this request's thread, so the raised event has
      // been handled before NextStage is read.
      Global.Scheduler.RunWorkflow((Guid)ViewState["InstanceId"]);
      string stage = Global.Service.SnapShotData.NextStage;
      ViewState["Stage"] = stage;
      StageLabel.Text = stage;
      // For example, with "submitValidationInfo" the info panel shows the agent and owner buttons
      // and hides the registration button. Only "end" is matched case-insensitively, and a null
      // stage hides every panel.
      SelectRegTypePanel.Visible = stage == "selectRegType";
      InfoPanel.Visible = stage == "submitValidationInfo" || stage == "submitRegInfo";
      AgentButton.Visible = stage == "submitValidationInfo";
      OwnerButton.Visible = stage == "submitValidationInfo";
      RegInfoButton.Visible = stage == "submitRegInfo";
      EndPanel.Visible = string.Equals(stage, "end", StringComparison.OrdinalIgnoreCase);
    }
  }
}
