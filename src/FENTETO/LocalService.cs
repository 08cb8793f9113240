/*
 * Host-side implementation of ISMConnector. SMSnapshot records the next stage in the current HTTP
 * request's Items, SnapShotData reads it back, and each RaiseEvent method fires one of the five
 * events with an IProcessing as sender. TestProcessor is a sample IProcessing.
 */
using System;
using System.Web;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;


namespace FENTETO {
  [Serializable]
  public class LocalService : ISMConnector {

    /// <summary>
    /// Needs a live HttpContext on the calling thread, because Items lives only for one request;
    /// the stored object's p field stays null here.
    /// </summary>
    public void SMSnapshot(string nextStage) {
      SnapShotData s = new SnapShotData();
      s.NextStage = nextStage;
      HttpContext.Current.Items["SnapShotData"] = s;
    }

    /// <summary>
    /// Returns null when SMSnapshot has not run in this request, because the as cast yields null
    /// for a missing entry.
    /// </summary>
    public SnapShotData SnapShotData {
      get { return HttpContext.Current.Items["SnapShotData"] as SnapShotData; }
    }


    #region ISMConnector Members


    public event EventHandler<RegEventArgs> ValidatingRegSelected;
    public event EventHandler<RegEventArgs> CasualRegSelected;
    public event EventHandler<RegEventArgs> AgentInfoSubmitted;
    public event EventHandler<RegEventArgs> OwnerInfoSubmitted;
    public event EventHandler<RegEventArgs> RegInfoSubmitted;


    /// <summary>
    /// The null check skips raising when no handler is attached, since invoking a null delegate
    /// would throw NullReferenceException; the four methods below follow the same pattern.
    /// </summary>
    public void RaiseEvent_ValidatingRegSelected(IProcessing p, RegEventArgs e) {
      if (ValidatingRegSelected != null) {
        ValidatingRegSelected(p, e);
      }
    }


    public void RaiseEvent_CasualRegSelected(IProcessing p, RegEventArgs e) {
      if (CasualRegSelected != null) {
        CasualRegSelected(p, e);
      }
    }

    public void RaiseEvent_AgentInfoSubmitted(IProcessing p, RegEventArgs e) {
      if (AgentInfoSubmitted != null) {
        AgentInfoSubmitted(p, e);
      }
    }

    public void RaiseEvent_OwnerInfoSubmitted(IProcessing p, RegEventArgs e) {
      if (OwnerInfoSubmitted != null) {
        OwnerInfoSubmitted(p, e);
      }
    }

    public void RaiseEvent_RegInfoSubmitted(IProcessing p, RegEventArgs e) {
      if (RegInfoSubmitted != null) {
        RegInfoSubmitted(p, e);
      }
    }



    #endregion
  }

  [Serializable]
  public class TestProcessor : IProcessing {
    #region IProcessing Members

    /// <summary>
    /// Writes a log entry on every call, then returns false only when Which is "AgentValidation"
    /// and AgentID is "1"; AgentID "2", or any other step, returns true.
    /// </summary>
    public bool Process(string Which, RegEventArgs re) {
      System.Diagnostics.EventLog.WriteEntry("Application", "Test IProcessing");
      if (Which == "AgentValidation") {
        if (re.AgentID == "1") {
          return false;
        } else {
          return true;
        }
      }
      return true;
    }

    #endregion
  }

}
