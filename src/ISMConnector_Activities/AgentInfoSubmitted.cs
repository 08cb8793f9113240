/*
 * Waits in a workflow for ISMConnector's AgentInfoSubmitted event and, once it arrives, copies the
 * six string fields of its RegEventArgs into properties of this activity. The constructor fixes
 * the interface and the event, and the overridden setters refuse any later change, so the pairing
 * cannot come from markup or the designer. Each field is a dependency property, so a later
 * activity or the enclosing workflow can read it directly or through an ActivityBind.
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
  /// <summary>Waits for the AgentInfoSubmitted event, the agent validation step, and exposes the submitted fields.</summary>
  [ToolboxItem(typeof(ActivityToolboxItem))]
  public class AgentInfoSubmitted : System.Workflow.Activities.HandleExternalEventActivity {
    public AgentInfoSubmitted()
      : base() {
      // Assigns through base rather than this. The overridden setters below throw, so
      // this.InterfaceType or this.EventName here would fail while the activity is still being
      // constructed.
      base.InterfaceType = typeof(FENTETO.ISMConnector);
      base.EventName = "AgentInfoSubmitted";
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override Type InterfaceType {
      get { return base.InterfaceType; }
      // Throws on every set, including one from loaded markup. Hidden keeps the value out of
      // serialization and Browsable(false) keeps it off the property grid, so neither of them
      // writes it back.
      set { throw new InvalidOperationException("Cannot set InterfaceType on a derived HandleExternalEventActivity."); }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public override string EventName {
      get { return base.EventName; }
      set { throw new InvalidOperationException("Cannot set EventName on a derived HandleExternalEventActivity."); }
    }

    /// <summary>
    /// Key under which Command is stored. The getter and setter go through GetValue and SetValue
    /// with it, so a binding set for this key sends both to the bound property instead.
    /// </summary>
    public static DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(System.String), typeof(AgentInfoSubmitted));

    /// <summary>
    /// Required asks workflow validation for a value or a binding here; OnInvoked still overwrites
    /// the value when the event arrives.
    /// </summary>
    [ValidationOption(ValidationOption.Required)]
    public string Command {
      // Gives null until OnInvoked has run or a binding supplies a value.
      get { return ((string)(base.GetValue(AgentInfoSubmitted.CommandProperty))); }
      set { base.SetValue(AgentInfoSubmitted.CommandProperty, value); }
    }

    public static DependencyProperty AgentIDProperty = DependencyProperty.Register("AgentID", typeof(System.String), typeof(AgentInfoSubmitted));

    [ValidationOption(ValidationOption.Required)]
    public string AgentID {
      get { return ((string)(base.GetValue(AgentInfoSubmitted.AgentIDProperty))); }
      set { base.SetValue(AgentInfoSubmitted.AgentIDProperty, value); }
    }

    public static DependencyProperty SSNProperty = DependencyProperty.Register("SSN", typeof(System.String), typeof(AgentInfoSubmitted));

    [ValidationOption(ValidationOption.Required)]
    public string SSN {
      get { return ((string)(base.GetValue(AgentInfoSubmitted.SSNProperty))); }
      set { base.SetValue(AgentInfoSubmitted.SSNProperty, value); }
    }

    public static DependencyProperty Address1Property = DependencyProperty.Register("Address1", typeof(System.String), typeof(AgentInfoSubmitted));

    [ValidationOption(ValidationOption.Required)]
    public string Address1 {
      get { return ((string)(base.GetValue(AgentInfoSubmitted.Address1Property))); }
      set { base.SetValue(AgentInfoSubmitted.Address1Property, value); }
    }

    public static DependencyProperty CityProperty = DependencyProperty.Register("City", typeof(System.String), typeof(AgentInfoSubmitted));

    [ValidationOption(ValidationOption.Required)]
    public string City {
      get { return ((string)(base.GetValue(AgentInfoSubmitted.CityProperty))); }
      set { base.SetValue(AgentInfoSubmitted.CityProperty, value); }
    }

    public static DependencyProperty ContractNumberProperty = DependencyProperty.Register("ContractNumber", typeof(System.String), typeof(AgentInfoSubmitted));

    [ValidationOption(ValidationOption.Required)]
    public string ContractNumber {
      get { return ((string)(base.GetValue(AgentInfoSubmitted.ContractNumberProperty))); }
      set { base.SetValue(AgentInfoSubmitted.ContractNumberProperty, value); }
    }
    protected override void OnInvoked(EventArgs e) {
      // Runs when the event is delivered to this instance. The cast throws InvalidCastException if
      // the event carried arguments of another type, and then none of the six fields is copied.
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
