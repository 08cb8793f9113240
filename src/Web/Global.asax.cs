using System;
using System.Web;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using System.Workflow.Runtime.Hosting;

namespace FENTETO {
  public class Global : HttpApplication {
    public static WorkflowRuntime Runtime;
    public static ManualWorkflowSchedulerService Scheduler;
    public static LocalService Service;

    protected void Application_Start(object sender, EventArgs e) {
      StartRuntime();
    }

    /// <summary>
    /// One runtime for the site: the page raises LocalService's events and runs each instance's
    /// work in its own request, so LocalService.SnapShotData holds the stage for that request.
    /// </summary>
    public static void StartRuntime() {
      Runtime = new WorkflowRuntime();
      Scheduler = new ManualWorkflowSchedulerService();
      Runtime.AddService(Scheduler);
      ExternalDataExchangeService exchange = new ExternalDataExchangeService();
      Runtime.AddService(exchange);
      Service = new LocalService();
      exchange.AddService(Service);
      Runtime.WorkflowCompleted += new EventHandler<WorkflowCompletedEventArgs>(OnWorkflowCompleted);
    }

    /// <summary>Hands the last stage of a completed workflow to the page.</summary>
    private static void OnWorkflowCompleted(object sender, WorkflowCompletedEventArgs e) {
      Service.SMSnapshot((string)e.OutputParameters["NextStage"]);
    }
  }
}
