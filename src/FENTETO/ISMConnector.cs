/*
 * Defines the contract between the web host and a workflow through the Windows Workflow Foundation
 * data exchange service. The host raises five registration events that carry RegEventArgs. Each
 * event is routed by a nextStage correlation value read from e.Command, and a call to SMSnapshot
 * must first establish that value.
 */
using System;
using System.Web;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;

namespace FENTETO {
  /// <summary>
  /// The object passed as sender when a registration event is raised implements this; Process
  /// returns a bool for the step named by Which.
  /// </summary>
  public interface IProcessing {
    bool Process(string Which, RegEventArgs e);
  }

  [Serializable]
  public class SnapShotData {
    public IProcessing p = null;
    public string NextStage;
  }


  /// <summary>
  /// Serializable because the exchange service passes event arguments into the workflow; Command
  /// holds the correlation value and the public fields carry the form data the activities copy out.
  /// </summary>
  [Serializable]
  public class RegEventArgs : System.Workflow.Activities.ExternalDataEventArgs {
    private string _command;

    public RegEventArgs(Guid instance, string command)
      : base(instance) { Command = command; }

    public string Command {
      get { return _command; }
      set { _command = value; }
    }
    public string AgentID;
    public string SSN;
    public string Address1;
    public string City;
    public string ContractNumber;
  }



  [ExternalDataExchange()]
  [CorrelationParameter("nextStage")]
  public interface ISMConnector {
    [CorrelationAlias("nextStage", "e.Command")]
    event EventHandler<RegEventArgs> ValidatingRegSelected;
    [CorrelationAlias("nextStage", "e.Command")]
    event EventHandler<RegEventArgs> CasualRegSelected;
    [CorrelationAlias("nextStage", "e.Command")]
    event EventHandler<RegEventArgs> AgentInfoSubmitted;
    [CorrelationAlias("nextStage", "e.Command")]
    event EventHandler<RegEventArgs> OwnerInfoSubmitted;
    [CorrelationAlias("nextStage", "e.Command")]
    event EventHandler<RegEventArgs> RegInfoSubmitted;





    [CorrelationInitializer()]
    void SMSnapshot(string nextStage);
  }
}
