/*
 * Drives the registration state machine on the test thread. Each test creates an instance, raises
 * an event through Global.Service, then calls RunWorkflow so the queued handler runs before the
 * stage is read from Global.Service.SnapShotData. The asserts expect agent ID "2" to lead on to
 * submitRegInfo and "1" to end the instance.
 */
using System;
using System.IO;
using System.Web;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using FENTETO;
using RegMachineWorkflow;
using Xunit;

namespace Tests {
  /// <summary>
  /// Walks RegStateMachine through the runtime that Global sets up for the site, with
  /// HttpContext.Current set as in a request.
  /// </summary>
  public class RegistrationTests {
    /// <summary>
    /// xUnit builds a new instance of this class for each test, so HttpContext.Current is set and
    /// Global.StartRuntime runs again before every test.
    /// </summary>
    public RegistrationTests() {
      HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
      Global.StartRuntime();
    }

    /// <summary>
    /// Start only queues entry into the initial state. RunWorkflow then runs it here, so the
    /// snapshot already shows the first stage on return.
    /// </summary>
    private Guid Start() {
      WorkflowInstance instance = Global.Runtime.CreateWorkflow(typeof(RegStateMachine));
      instance.Start();
      Global.Scheduler.RunWorkflow(instance.InstanceId);
      return instance.InstanceId;
    }

    private RegEventArgs Args(Guid id, string command, string agentId) {
      RegEventArgs args = new RegEventArgs(id, command);
      args.AgentID = agentId;
      return args;
    }

    /// <summary>
    /// Runs whatever the last raise queued before reading the stage. Without it, NextStage would
    /// still show the previous stage.
    /// </summary>
    private string Stage(Guid id) {
      Global.Scheduler.RunWorkflow(id);
      return Global.Service.SnapShotData.NextStage;
    }

    /// <summary>
    /// Leaves a new instance waiting at the submitValidationInfo stage.
    /// </summary>
    private Guid Validating() {
      Guid id = Start();
      Global.Service.RaiseEvent_ValidatingRegSelected(new TestProcessor(), Args(id, "selectRegType", null));
      Stage(id);
      return id;
    }

    [Fact]
    public void StartShowsSelectRegType() {
      Start();
      Assert.Equal("selectRegType", Global.Service.SnapShotData.NextStage);
    }

    [Fact]
    public void ValidatingRegSelectedAsksForValidationInfo() {
      Guid id = Start();
      Global.Service.RaiseEvent_ValidatingRegSelected(new TestProcessor(), Args(id, "selectRegType", null));
      Assert.Equal("submitValidationInfo", Stage(id));
    }

    [Fact]
    public void CasualRegSelectedAsksForRegInfo() {
      Guid id = Start();
      Global.Service.RaiseEvent_CasualRegSelected(new TestProcessor(), Args(id, "selectRegType", null));
      Assert.Equal("submitRegInfo", Stage(id));
    }

    [Fact]
    public void ValidAgentAsksForRegInfo() {
      Guid id = Validating();
      Global.Service.RaiseEvent_AgentInfoSubmitted(new TestProcessor(), Args(id, "submitValidationInfo", "2"));
      Assert.Equal("submitRegInfo", Stage(id));
    }

    [Fact]
    public void RefusedAgentEndsThatInstanceAlone() {
      // Both instances sit in the same state, so the later raise reaches other only if events are
      // matched to their own instance.
      Guid other = Validating();
      Guid id = Validating();
      bool completed = false;
      Global.Runtime.WorkflowCompleted += delegate { completed = true; };
      Global.Service.RaiseEvent_AgentInfoSubmitted(new TestProcessor(), Args(id, "submitValidationInfo", "1"));
      Assert.Equal("End", Stage(id));
      Assert.True(completed);

      Global.Service.RaiseEvent_AgentInfoSubmitted(new TestProcessor(), Args(other, "submitValidationInfo", "2"));
      Assert.Equal("submitRegInfo", Stage(other));
    }

    [Fact]
    public void OwnerInfoAsksForRegInfo() {
      Guid id = Validating();
      Global.Service.RaiseEvent_OwnerInfoSubmitted(new TestProcessor(), Args(id, "submitValidationInfo", null));
      Assert.Equal("submitRegInfo", Stage(id));
    }

    [Fact]
    public void RegInfoCompletesWithEnd() {
      Guid id = Start();
      Global.Service.RaiseEvent_CasualRegSelected(new TestProcessor(), Args(id, "selectRegType", null));
      Stage(id);
      string output = null;
      // OutputParameters holds the finished root's own public properties, so NextStage is read
      // straight from the RegStateMachine instance.
      Global.Runtime.WorkflowCompleted += delegate(object sender, WorkflowCompletedEventArgs e) { output = (string)e.OutputParameters["NextStage"]; };
      Global.Service.RaiseEvent_RegInfoSubmitted(new TestProcessor(), Args(id, "submitRegInfo", null));
      Assert.Equal("end", Stage(id));
      Assert.Equal("end", output);
    }

    [Fact]
    public void EventForAnotherStageIsNotDelivered() {
      Guid id = Validating();
      // The event is refused as it is raised, before any work is queued, so the Stage call below
      // finds the instance unchanged.
      Assert.Throws<EventDeliveryFailedException>(delegate {
        Global.Service.RaiseEvent_AgentInfoSubmitted(new TestProcessor(), Args(id, "selectRegType", "2"));
      });
      Assert.Equal("submitValidationInfo", Stage(id));
    }

    [Fact]
    public void LocalServiceWithoutSubscriberDropsEvents() {
      LocalService service = new LocalService();
      Assert.Null(service.SnapShotData);
      // This service was never added to a runtime, so the raise neither throws nor fills
      // SnapShotData.
      service.RaiseEvent_RegInfoSubmitted(new TestProcessor(), Args(Guid.NewGuid(), "submitRegInfo", null));
      Assert.Null(service.SnapShotData);
    }
  }
}
