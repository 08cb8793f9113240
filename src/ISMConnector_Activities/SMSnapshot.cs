/*
 * Calls ISMConnector.SMSnapshot from a workflow, passing the nextStage value. The method is fixed
 * in the constructor, and OnMethodInvoking moves the property into the call's parameter binding
 * just before the call.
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
  /// <summary>
  /// Calls ISMConnector.SMSnapshot with nextStage, which starts the correlation on that stage.
  /// </summary>
  [ToolboxItem(typeof(ActivityToolboxItem))]
  public class SMSnapshot : System.Workflow.Activities.CallExternalMethodActivity {
    public SMSnapshot()
      : base() {
      base.InterfaceType = typeof(FENTETO.ISMConnector);
      // Through base, since the MethodName override throws on set.
      base.MethodName = "SMSnapshot";
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public override Type InterfaceType {
      get { return base.InterfaceType; }
      set { throw new InvalidOperationException("Cannot set InterfaceType on a derived CallExternalMethodActivity."); }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public override string MethodName {
      get { return base.MethodName; }
      set { throw new InvalidOperationException("Cannot set MethodName on a derived CallExternalMethodActivity."); }
    }

    public static DependencyProperty nextStageProperty = DependencyProperty.Register("nextStage", typeof(System.String), typeof(SMSnapshot));

    [ValidationOption(ValidationOption.Required)]
    public string nextStage {
      get { return ((string)(base.GetValue(SMSnapshot.nextStageProperty))); }
      set { base.SetValue(SMSnapshot.nextStageProperty, value); }
    }

    /// <summary>
    /// Runs just before the call, after any MethodInvoking handler. Arguments are then read from
    /// ParameterBindings by parameter name, so the key must match the parameter's name in
    /// ISMConnector.SMSnapshot.
    /// </summary>
    protected override void OnMethodInvoking(EventArgs e) {
      this.ParameterBindings["nextStage"].Value = this.nextStage;
    }
  }
}
