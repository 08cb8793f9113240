// Stands in for Windows Workflow Foundation 3 (System.Workflow.Activities), which cannot be had
// here: only the types and members that this program calls. Written from its callers.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;

namespace System.Workflow.Activities {
  /// <summary>
  /// Carries only the instance id; the library's ExternalDataEventArgs also has Identity,
  /// WaitForIdle, WorkHandler and WorkItem.
  /// </summary>
  [Serializable]
  public class ExternalDataEventArgs : EventArgs {
    private Guid instanceId;

    public ExternalDataEventArgs(Guid instanceId) {
      this.instanceId = instanceId;
    }

    public Guid InstanceId {
      get { return instanceId; }
    }
  }

  [AttributeUsage(AttributeTargets.Interface)]
  public sealed class ExternalDataExchangeAttribute : Attribute {
  }

  [AttributeUsage(AttributeTargets.Interface, AllowMultiple = true)]
  public sealed class CorrelationParameterAttribute : Attribute {
    public CorrelationParameterAttribute(string name) {
      Name = name;
    }

    public string Name { get; private set; }
  }

  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Event, AllowMultiple = true)]
  public sealed class CorrelationAliasAttribute : Attribute {
    /// <summary>
    /// The name argument is dropped here, while the library's attribute keeps it as Name beside
    /// Path.
    /// </summary>
    public CorrelationAliasAttribute(string name, string path) {
      Path = path;
    }

    /// <summary>Where the value sits: "e" or "sender", then property names, as in "e.Command".</summary>
    public string Path { get; private set; }
  }

  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Event)]
  public sealed class CorrelationInitializerAttribute : Attribute {
  }

  [Serializable]
  public class EventDeliveryFailedException : Exception {
    public EventDeliveryFailedException(string message) : base(message) {
    }
  }

  public class HandleExternalEventActivity : Activity {
    private Type interfaceType;
    private string eventName;

    public virtual Type InterfaceType {
      get { return interfaceType; }
      set { interfaceType = value; }
    }

    public virtual string EventName {
      get { return eventName; }
      set { eventName = value; }
    }

    public CorrelationToken CorrelationToken { get; set; }

    public event EventHandler<ExternalDataEventArgs> Invoked;

    protected virtual void OnInvoked(EventArgs e) {
    }

    internal void Deliver(object sender, ExternalDataEventArgs e) {
      OnInvoked(e);
      if (Invoked != null) {
        Invoked(sender, e);
      }
    }
  }

  public class CallExternalMethodActivity : Activity {
    private Type interfaceType;
    private string methodName;
    private WorkflowParameterBindingCollection parameterBindings = new WorkflowParameterBindingCollection();

    public virtual Type InterfaceType {
      get { return interfaceType; }
      set { interfaceType = value; }
    }

    public virtual string MethodName {
      get { return methodName; }
      set { methodName = value; }
    }

    public CorrelationToken CorrelationToken { get; set; }

    public WorkflowParameterBindingCollection ParameterBindings {
      get { return parameterBindings; }
    }

    public event EventHandler MethodInvoking;

    protected virtual void OnMethodInvoking(EventArgs e) {
    }

    /// <summary>
    /// Calls the method on the service with the bound parameter values; a correlation initializer
    /// also gives the token the value of the interface's correlation parameter.
    /// </summary>
    internal void Invoke(object service, Dictionary<string, object> correlation) {
      if (MethodInvoking != null) {
        MethodInvoking(this, EventArgs.Empty);
      }
      OnMethodInvoking(EventArgs.Empty);
      MethodInfo method = InterfaceType.GetMethod(MethodName);
      ParameterInfo[] parameters = method.GetParameters();
      object[] arguments = new object[parameters.Length];
      for (int i = 0; i < parameters.Length; i++) {
        arguments[i] = ParameterBindings[parameters[i].Name].Value;
      }
      if (method.IsDefined(typeof(CorrelationInitializerAttribute), false)) {
        foreach (CorrelationParameterAttribute parameter in InterfaceType.GetCustomAttributes(typeof(CorrelationParameterAttribute), false)) {
          correlation[CorrelationToken.Name] = ParameterBindings[parameter.Name].Value;
        }
      }
      method.Invoke(service, arguments);
    }
  }

  public class StateActivity : CompositeActivity {
  }

  public sealed class StateInitializationActivity : CompositeActivity {
  }

  public sealed class EventDrivenActivity : CompositeActivity {
  }

  public sealed class SetStateActivity : Activity {
    public string TargetStateName { get; set; }
  }

  public class StateMachineWorkflowActivity : StateActivity {
    public string InitialStateName { get; set; }
    public string CompletedStateName { get; set; }
    public ActivityCondition DynamicUpdateCondition { get; set; }
  }

  /// <summary>Subscribes the workflow runtime to the events of each service's data exchange interfaces.</summary>
  public class ExternalDataExchangeService {
    private List<object> services = new List<object>();
    internal WorkflowRuntime Runtime;

    public virtual void AddService(object service) {
      services.Add(service);
      foreach (Type interfaceType in service.GetType().GetInterfaces()) {
        if (!interfaceType.IsDefined(typeof(ExternalDataExchangeAttribute), false)) {
          continue;
        }
        foreach (EventInfo info in interfaceType.GetEvents()) {
          EventSink sink = new EventSink(this, interfaceType, info);
          info.AddEventHandler(service, Delegate.CreateDelegate(info.EventHandlerType, sink, typeof(EventSink).GetMethod("Raise")));
        }
      }
    }

    internal object GetService(Type serviceType) {
      foreach (object service in services) {
        if (serviceType.IsInstanceOfType(service)) {
          return service;
        }
      }
      return null;
    }
  }

  internal sealed class EventSink {
    private ExternalDataExchangeService exchange;
    private Type interfaceType;
    private EventInfo info;

    internal EventSink(ExternalDataExchangeService exchange, Type interfaceType, EventInfo info) {
      this.exchange = exchange;
      this.interfaceType = interfaceType;
      this.info = info;
    }

    public void Raise(object sender, ExternalDataEventArgs e) {
      object value = null;
      foreach (CorrelationAliasAttribute alias in info.GetCustomAttributes(typeof(CorrelationAliasAttribute), false)) {
        string[] parts = alias.Path.Split('.');
        value = parts[0] == "sender" ? sender : e;
        for (int i = 1; i < parts.Length; i++) {
          value = value.GetType().GetProperty(parts[i]).GetValue(value, null);
        }
      }
      exchange.Runtime.Raise(interfaceType, info.Name, value, sender, e);
    }
  }
}

namespace System.Workflow.Activities.Rules {
  // Only named in a using directive.
  internal static class NamespaceHolder {
  }
}
