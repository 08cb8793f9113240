// Stands in for Windows Workflow Foundation 3 (System.Workflow.Runtime), which cannot be had here:
// only the types and members that this program calls. It runs state machine workflows in process;
// their work waits in a queue until the host runs it on its own thread.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime.Hosting;

namespace System.Workflow.Runtime {
  public sealed class CorrelationToken {
    public string Name { get; set; }
    public string OwnerActivityName { get; set; }
  }

  public class WorkflowCompletedEventArgs : EventArgs {
    private Dictionary<string, object> outputParameters;

    internal WorkflowCompletedEventArgs(Dictionary<string, object> outputParameters) {
      this.outputParameters = outputParameters;
    }

    public Dictionary<string, object> OutputParameters {
      get { return outputParameters; }
    }
  }

  public class WorkflowRuntime {
    private Dictionary<Guid, WorkflowInstance> instances = new Dictionary<Guid, WorkflowInstance>();
    internal ExternalDataExchangeService Exchange;

    public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;

    /// <summary>
    /// Only an ExternalDataExchangeService or a ManualWorkflowSchedulerService is wired in this
    /// stub. Any other service or null is silently ignored, and a second one of either type
    /// replaces the first. WF3 instead keeps every service for GetService and throws on null or on
    /// a service already added.
    /// </summary>
    public void AddService(object service) {
      if (service is ExternalDataExchangeService) {
        Exchange = (ExternalDataExchangeService)service;
        Exchange.Runtime = this;
      }
      if (service is ManualWorkflowSchedulerService) {
        ((ManualWorkflowSchedulerService)service).Runtime = this;
      }
    }

    public WorkflowInstance CreateWorkflow(Type workflowType) {
      // This stub casts the new root to StateMachineWorkflowActivity, so any other workflow type
      // throws here, whereas WF3 accepts any root activity type.
      WorkflowInstance instance = new WorkflowInstance(this, (StateMachineWorkflowActivity)Activator.CreateInstance(workflowType));
      lock (instances) {
        instances[instance.InstanceId] = instance;
      }
      return instance;
    }

    internal WorkflowInstance Find(Guid instanceId) {
      WorkflowInstance instance;
      lock (instances) {
        instances.TryGetValue(instanceId, out instance);
      }
      return instance;
    }

    internal void Raise(Type interfaceType, string eventName, object correlationValue, object sender, ExternalDataEventArgs e) {
      WorkflowInstance instance = Find(e.InstanceId);
      if (instance == null) {
        throw new EventDeliveryFailedException("No running workflow " + e.InstanceId);
      }
      instance.Raise(interfaceType, eventName, correlationValue, sender, e);
    }

    /// <summary>Ends the instance and hands on the workflow's own public properties.</summary>
    internal void Complete(WorkflowInstance instance, Activity root) {
      lock (instances) {
        instances.Remove(instance.InstanceId);
      }
      Dictionary<string, object> output = new Dictionary<string, object>();
      foreach (PropertyInfo property in root.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
        output[property.Name] = property.GetValue(root, null);
      }
      if (WorkflowCompleted != null) {
        WorkflowCompleted(this, new WorkflowCompletedEventArgs(output));
      }
    }
  }

  public sealed class WorkflowInstance {
    private WorkflowRuntime runtime;
    private StateMachineWorkflowActivity root;
    private Guid instanceId = Guid.NewGuid();
    private Queue<Action> work = new Queue<Action>();
    private Dictionary<string, object> correlation = new Dictionary<string, object>();
    private string currentState;

    internal WorkflowInstance(WorkflowRuntime runtime, StateMachineWorkflowActivity root) {
      this.runtime = runtime;
      this.root = root;
    }

    public Guid InstanceId {
      get { return instanceId; }
    }

    public void Start() {
      lock (work) {
        work.Enqueue(() => EnterState(root.InitialStateName));
      }
    }

    internal void Run() {
      while (true) {
        Action next;
        lock (work) {
          if (work.Count == 0) {
            return;
          }
          next = work.Dequeue();
        }
        next();
      }
    }

    /// <summary>
    /// Queues the event for the handler that heads an event-driven sequence of the current state
    /// and whose correlation token holds the event's value; throws when none is waiting.
    /// </summary>
    internal void Raise(Type interfaceType, string eventName, object correlationValue, object sender, ExternalDataEventArgs e) {
      StateActivity state = root.Activities[currentState] as StateActivity;
      foreach (Activity activity in state.Activities) {
        EventDrivenActivity driven = activity as EventDrivenActivity;
        HandleExternalEventActivity handler = driven == null ? null : driven.Activities[0] as HandleExternalEventActivity;
        object value = null;
        if (handler != null && handler.InterfaceType == interfaceType && handler.EventName == eventName
          && correlation.TryGetValue(handler.CorrelationToken.Name, out value) && object.Equals(value, correlationValue)) {
          lock (work) {
            work.Enqueue(() => {
              handler.Deliver(sender, e);
              EnterState(Execute(driven, 1));
            });
          }
          return;
        }
      }
      throw new EventDeliveryFailedException(eventName + " is not awaited by workflow " + instanceId);
    }

    /// <summary>Enters each state named until none is: runs its initializer, or completes the workflow.</summary>
    private void EnterState(string name) {
      while (name != null) {
        currentState = name;
        if (name == root.CompletedStateName) {
          runtime.Complete(this, root);
          return;
        }
        name = null;
        foreach (Activity activity in ((StateActivity)root.Activities[currentState]).Activities) {
          if (activity is StateInitializationActivity) {
            name = Execute((CompositeActivity)activity, 0);
          }
        }
      }
    }

    /// <summary>Runs a sequence's children in order and returns the last state set, or null.</summary>
    private string Execute(CompositeActivity sequence, int first) {
      string target = null;
      for (int i = first; i < sequence.Activities.Count; i++) {
        Activity activity = sequence.Activities[i];
        if (activity is SetStateActivity) {
          target = ((SetStateActivity)activity).TargetStateName;
        } else if (activity is CallExternalMethodActivity) {
          CallExternalMethodActivity call = (CallExternalMethodActivity)activity;
          call.Invoke(runtime.Exchange.GetService(call.InterfaceType), correlation);
        }
      }
      return target;
    }
  }
}

namespace System.Workflow.Runtime.Hosting {
  public class ManualWorkflowSchedulerService {
    internal WorkflowRuntime Runtime;

    /// <summary>Runs the instance's queued work on the calling thread.</summary>
    public bool RunWorkflow(Guid workflowInstanceId) {
      WorkflowInstance instance = Runtime.Find(workflowInstanceId);
      if (instance == null) {
        return false;
      }
      instance.Run();
      return true;
    }
  }
}
