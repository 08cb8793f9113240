// Stands in for Windows Workflow Foundation 3 (System.Workflow.ComponentModel), which cannot be had
// here: only the types and members that this program calls. Written from its callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Workflow.Activities;
using System.Workflow.ComponentModel.Compiler;

namespace System.Workflow.ComponentModel {
  public sealed class DependencyProperty {
    /// <summary>
    /// Ignores all three arguments and returns a fresh, empty object; the library registers the
    /// name, type and owner and exposes them on the property.
    /// </summary>
    public static DependencyProperty Register(string name, Type propertyType, Type ownerType) {
      return new DependencyProperty();
    }
  }

  /// <summary>Sends reads and writes of a property to property Path of the enclosing activity Name.</summary>
  public class ActivityBind {
    public string Name { get; set; }
    public string Path { get; set; }
  }

  public abstract class ActivityCondition {
  }

  public class Activity {
    private Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();
    private Dictionary<DependencyProperty, ActivityBind> bindings = new Dictionary<DependencyProperty, ActivityBind>();
    internal CompositeActivity parent;

    public string Name { get; set; }

    public CompositeActivity Parent {
      get { return parent; }
    }

    public object GetValue(DependencyProperty dependencyProperty) {
      Activity source;
      PropertyInfo bound = Bound(dependencyProperty, out source);
      if (bound != null) {
        return bound.GetValue(source, null);
      }
      object value;
      values.TryGetValue(dependencyProperty, out value);
      return value;
    }

    public void SetValue(DependencyProperty dependencyProperty, object value) {
      Activity source;
      PropertyInfo bound = Bound(dependencyProperty, out source);
      if (bound != null) {
        bound.SetValue(source, value, null);
      } else {
        values[dependencyProperty] = value;
      }
    }

    public void SetBinding(DependencyProperty dependencyProperty, ActivityBind bind) {
      bindings[dependencyProperty] = bind;
    }

    private PropertyInfo Bound(DependencyProperty dependencyProperty, out Activity source) {
      ActivityBind bind;
      source = this;
      if (!bindings.TryGetValue(dependencyProperty, out bind)) {
        return null;
      }
      while (source.Name != bind.Name) {
        source = source.parent;
      }
      return source.GetType().GetProperty(bind.Path);
    }

    internal virtual Activity Clone() {
      Activity copy = (Activity)MemberwiseClone();
      copy.values = new Dictionary<DependencyProperty, object>(values);
      copy.bindings = new Dictionary<DependencyProperty, ActivityBind>(bindings);
      return copy;
    }
  }

  public sealed class ActivityCollection : Collection<Activity> {
    private CompositeActivity owner;

    internal ActivityCollection(CompositeActivity owner) {
      this.owner = owner;
    }

    public Activity this[string key] {
      get {
        foreach (Activity activity in this) {
          if (activity.Name == key) {
            return activity;
          }
        }
        return null;
      }
    }

    protected override void InsertItem(int index, Activity item) {
      item.parent = owner;
      base.InsertItem(index, item);
    }
  }

  public class CompositeActivity : Activity {
    private ActivityCollection activities;

    public CompositeActivity() {
      activities = new ActivityCollection(this);
    }

    public ActivityCollection Activities {
      get { return activities; }
    }

    protected bool CanModifyActivities { get; set; }

    /// <summary>Makes the edited copy's activities this instance's own.</summary>
    protected void ApplyWorkflowChanges(WorkflowChanges workflowChanges) {
      // Swaps in the edited activities without validating them; the library validates the changes
      // and throws WorkflowValidationFailedException when there are errors.
      activities = new ActivityCollection(this);
      foreach (Activity activity in workflowChanges.TransientWorkflow.Activities) {
        activities.Add(activity);
      }
    }

    internal override Activity Clone() {
      CompositeActivity copy = (CompositeActivity)base.Clone();
      copy.activities = new ActivityCollection(copy);
      foreach (Activity activity in activities) {
        copy.activities.Add(activity.Clone());
      }
      return copy;
    }
  }

  public sealed class FaultHandlersActivity : CompositeActivity {
  }

  public sealed class WorkflowChanges {
    private CompositeActivity transientWorkflow;

    public WorkflowChanges(Activity rootActivity) {
      transientWorkflow = (CompositeActivity)rootActivity.Clone();
    }

    public CompositeActivity TransientWorkflow {
      get { return transientWorkflow; }
    }

    /// <summary>Reports each SetStateActivity whose target names no state.</summary>
    public ValidationErrorCollection Validate() {
      // Checks only SetStateActivity targets; the library runs the workflow's full validation on
      // the changed copy.
      ValidationErrorCollection errors = new ValidationErrorCollection();
      Validate(transientWorkflow, errors);
      return errors;
    }

    private void Validate(CompositeActivity composite, ValidationErrorCollection errors) {
      foreach (Activity activity in composite.Activities) {
        SetStateActivity setState = activity as SetStateActivity;
        if (setState != null && !(transientWorkflow.Activities[setState.TargetStateName] is StateActivity)) {
          errors.Add(new ValidationError("No state named " + setState.TargetStateName));
        }
        if (activity is CompositeActivity) {
          Validate((CompositeActivity)activity, errors);
        }
      }
    }
  }

  public sealed class WorkflowParameterBinding {
    public WorkflowParameterBinding(string parameterName) {
      ParameterName = parameterName;
    }

    public string ParameterName { get; set; }
    public object Value { get; set; }
  }

  /// <summary>Holds a binding for each parameter name asked for.</summary>
  public sealed class WorkflowParameterBindingCollection {
    private Dictionary<string, WorkflowParameterBinding> bindings = new Dictionary<string, WorkflowParameterBinding>();

    public WorkflowParameterBinding this[string key] {
      get {
        if (!bindings.ContainsKey(key)) {
          bindings[key] = new WorkflowParameterBinding(key);
        }
        return bindings[key];
      }
    }
  }
}

namespace System.Workflow.ComponentModel.Compiler {
  public enum ValidationOption {
    None,
    Optional,
    Required
  }

  [AttributeUsage(AttributeTargets.Property)]
  public sealed class ValidationOptionAttribute : Attribute {
    /// <summary>
    /// The option is dropped; the library's attribute exposes it as ValidationOption.
    /// </summary>
    public ValidationOptionAttribute(ValidationOption validationOption) {
    }
  }

  [AttributeUsage(AttributeTargets.Class)]
  public sealed class WorkflowMarkupSourceAttribute : Attribute {
    /// <summary>
    /// Both arguments are dropped; the library's attribute keeps them as FileName and MD5Digest.
    /// </summary>
    public WorkflowMarkupSourceAttribute(string fileName, string md5Digest) {
    }
  }

  public sealed class ValidationError {
    public ValidationError(string errorText) {
      ErrorText = errorText;
    }

    public string ErrorText { get; set; }
  }

  public sealed class ValidationErrorCollection : Collection<ValidationError> {
  }
}

namespace System.Workflow.ComponentModel.Design {
  /// <summary>
  /// An empty class here; the library's ActivityToolboxItem derives from ToolboxItem.
  /// </summary>
  public class ActivityToolboxItem {
  }
}

namespace System.Workflow.ComponentModel.Serialization {
  // Only named in a using directive.
  internal static class NamespaceHolder {
  }
}
