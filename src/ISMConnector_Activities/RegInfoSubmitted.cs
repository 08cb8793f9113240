/*
 * Workflow activity bound to the RegInfoSubmitted event of ISMConnector, with the same shape as
 * CasualRegSelected. It fixes the interface and event in its constructor, locks them against
 * change, and copies the RegEventArgs fields into dependency properties when the event arrives.
 * After it completes, later activities can read the copied values through bindings on these
 * properties.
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
  public class RegInfoSubmitted : System.Workflow.Activities.HandleExternalEventActivity {
    /// <summary>
    /// EventName must match the event declared on ISMConnector exactly, because the base activity
    /// looks the event up by this name.
    /// </summary>
    public RegInfoSubmitted()
      : base() {
      base.InterfaceType = typeof(FENTETO.ISMConnector);
      base.EventName = "RegInfoSubmitted";
    }

    /// <summary>
    /// The throwing setter keeps the activity tied to ISMConnector; the attributes stop the
    /// designer from showing or writing the value, which would otherwise trigger that exception on
    /// load.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override Type InterfaceType {
      get { return base.InterfaceType; }
      set { throw new InvalidOperationException("Cannot set InterfaceType on a derived HandleExternalEventActivity."); }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public override string EventName {
      get { return base.EventName; }
      set { throw new InvalidOperationException("Cannot set EventName on a derived HandleExternalEventActivity."); }
    }

    /// <summary>
    /// Each property stores its value in the activity's dependency property table, which lets
    /// workflow bindings read it after the event is handled.
    /// </summary>
    public static DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(System.String), typeof(RegInfoSubmitted));

    /// <summary>
    /// Workflow validation flags this property when it has neither a value nor a binding.
    /// </summary>
    [ValidationOption(ValidationOption.Required)]
    public string Command {
      get { return ((string)(base.GetValue(RegInfoSubmitted.CommandProperty))); }
      set { base.SetValue(RegInfoSubmitted.CommandProperty, value); }
    }

    public static DependencyProperty AgentIDProperty = DependencyProperty.Register("AgentID", typeof(System.String), typeof(RegInfoSubmitted));

    [ValidationOption(ValidationOption.Required)]
    public string AgentID {
      get { return ((string)(base.GetValue(RegInfoSubmitted.AgentIDProperty))); }
      set { base.SetValue(RegInfoSubmitted.AgentIDProperty, value); }
    }


    public static DependencyProperty SSNProperty = DependencyProperty.Register("SSN", typeof(System.String), typeof(RegInfoSubmitted));

    [ValidationOption(ValidationOption.Required)]
    public string SSN {
      get { return ((string)(base.GetValue(RegInfoSubmitted.SSNProperty))); }
      set { base.SetValue(RegInfoSubmitted.SSNProperty, value); }
    }

    public static DependencyProperty Address1Property = DependencyProperty.Register("Address1", typeof(System.String), typeof(RegInfoSubmitted));

    [ValidationOption(ValidationOption.Required)]
    public string Address1 {
      get { return ((string)(base.GetValue(RegInfoSubmitted.Address1Property))); }
      set { base.SetValue(RegInfoSubmitted.Address1Property, value); }
    }

    public static DependencyProperty CityProperty = DependencyProperty.Register("City", typeof(System.String), typeof(RegInfoSubmitted));

    [ValidationOption(ValidationOption.Required)]
    public string City {
      get { return ((string)(base.GetValue(RegInfoSubmitted.CityProperty))); }
      set { base.SetValue(RegInfoSubmitted.CityProperty, value); }
    }

    public static DependencyProperty ContractNumberProperty = DependencyProperty.Register("ContractNumber", typeof(System.String), typeof(RegInfoSubmitted));

    [ValidationOption(ValidationOption.Required)]
    public string ContractNumber {
      get { return ((string)(base.GetValue(RegInfoSubmitted.ContractNumberProperty))); }
      set { base.SetValue(RegInfoSubmitted.ContractNumberProperty, value); }
    }
    /// <summary>
    /// Runs when the event is delivered; the copy order does not matter because each field maps to
    /// its own property, and an argument that is not RegEventArgs throws InvalidCastException at
    /// the cast.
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
