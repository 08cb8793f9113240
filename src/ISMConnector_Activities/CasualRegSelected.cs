/*
 * Workflow activity that waits for the CasualRegSelected event of ISMConnector and, when the event
 * arrives, copies the command and registration fields from RegEventArgs into bindable properties.
 * The constructor fixes the interface and event. The overridden InterfaceType and EventName reject
 * any later change. OnInvoked performs the copy, so later activities can bind to Command, AgentID,
 * SSN, Address1, City and ContractNumber.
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

using FENTETO;

namespace ISMConnector_Activities {
  [ToolboxItem(typeof(ActivityToolboxItem))]
  public class CasualRegSelected : System.Workflow.Activities.HandleExternalEventActivity {

    /// <summary>
    /// Sets the base properties directly rather than through the overrides below, whose setters
    /// throw.
    /// </summary>
    public CasualRegSelected()
      : base() {
      base.InterfaceType = typeof(FENTETO.ISMConnector);
      base.EventName = "CasualRegSelected";
    }

    /// <summary>
    /// Hidden from the property grid and from designer serialization, so neither the designer nor a
    /// loaded markup file tries to call the throwing setter.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Type InterfaceType {
      get { return base.InterfaceType; }
      set { throw new InvalidOperationException("Cannot set InterfaceType on a derived HandleExternalEventActivity."); }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override string EventName {
      get { return base.EventName; }
      set { throw new InvalidOperationException("Cannot set EventName on a derived HandleExternalEventActivity."); }
    }


    /// <summary>
    /// Registering a dependency property lets the value be bound in the designer and kept with the
    /// activity's state; each field below follows the same pattern.
    /// </summary>
    public static DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(System.String), typeof(CasualRegSelected));
    /// <summary>
    /// Required makes workflow validation report an error when this property has neither a value
    /// nor a binding.
    /// </summary>
    [ValidationOption(ValidationOption.Required)]
    public string Command {
      get {
        return ((string)(base.GetValue(CasualRegSelected.CommandProperty)));
      }
      set {
        base.SetValue(CasualRegSelected.CommandProperty, value);
      }
    }

    public static DependencyProperty AgentIDProperty = DependencyProperty.Register("AgentID", typeof(System.String), typeof(CasualRegSelected));
    [ValidationOption(ValidationOption.Required)]
    public string AgentID {
      get {
        return ((string)(base.GetValue(CasualRegSelected.AgentIDProperty)));
      }
      set {
        base.SetValue(CasualRegSelected.AgentIDProperty, value);
      }
    }


    public static DependencyProperty SSNProperty = DependencyProperty.Register("SSN", typeof(System.String), typeof(CasualRegSelected));
    [ValidationOption(ValidationOption.Required)]
    public string SSN {
      get {
        return ((string)(base.GetValue(CasualRegSelected.SSNProperty)));
      }
      set {
        base.SetValue(CasualRegSelected.SSNProperty, value);
      }
    }

    public static DependencyProperty Address1Property = DependencyProperty.Register("Address1", typeof(System.String), typeof(CasualRegSelected));
    [ValidationOption(ValidationOption.Required)]
    public string Address1 {
      get {
        return ((string)(base.GetValue(CasualRegSelected.Address1Property)));
      }
      set {
        base.SetValue(CasualRegSelected.Address1Property, value);
      }
    }
    public static DependencyProperty CityProperty = DependencyProperty.Register("City", typeof(System.String), typeof(CasualRegSelected));
    [ValidationOption(ValidationOption.Required)]
    public string City {
      get {
        return ((string)(base.GetValue(CasualRegSelected.CityProperty)));
      }
      set {
        base.SetValue(CasualRegSelected.CityProperty, value);
      }
    }

    public static DependencyProperty ContractNumberProperty = DependencyProperty.Register("ContractNumber", typeof(System.String), typeof(CasualRegSelected));
    [ValidationOption(ValidationOption.Required)]
    public string ContractNumber {
      get {
        return ((string)(base.GetValue(CasualRegSelected.ContractNumberProperty)));
      }
      set {
        base.SetValue(CasualRegSelected.ContractNumberProperty, value);
      }
    }




    /// <summary>
    /// The cast throws InvalidCastException if the delivered arguments are not RegEventArgs;
    /// Command is the same value the nextStage correlation alias reads.
    /// </summary>
    protected override void OnInvoked(EventArgs e) {
      RegEventArgs data = (RegEventArgs)e;
      this.Command = data.Command;
      this.AgentID = data.AgentID;
      this.SSN = data.SSN;
      this.Address1 = data.Address1;
      this.City = data.City;
      this.ContractNumber = data.ContractNumber;
    }

  }
}
