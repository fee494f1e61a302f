/*
 * Holds the company, organization and application ids of one connector application together with a
 * set of views keyed by editor name. The action methods and CheckWaitingBatchesAsync are virtual
 * and finish at once without doing anything, CheckWaitingBatchesAsync reporting zero, so
 * subclasses supply the real behaviour. Logger and ContextGetter are settable but are not read
 * here.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Log;
using CalneLia.Core.Model.CloudConnector;

namespace CalneLia.CloudConnector.Services
{
  public class ConnectorApplication : IConnectorApplication
  {
    private Dictionary<string, IConnectorApplicationView> Views { get; }

    public ConnectorApplication(Guid companyId, Guid organizationId, Guid applicationId)
    {
      CompanyId = companyId;
      OrganizationId = organizationId;
      ApplicationId = applicationId;
      Views = new Dictionary<string, IConnectorApplicationView>();
    }

    public Guid CompanyId { get; }
    public Guid OrganizationId { get; }
    public Guid ApplicationId { get; }
    public ILogger Logger { get; set; }
    public Func<IContext> ContextGetter { get; set; }

    /// <summary>
    /// Adding under a name already in use replaces that view, so the last call wins.
    /// </summary>
    public void AddView(string editorName, IConnectorApplicationView view)
    {
      if(Views.ContainsKey(editorName))
      {
        Views[editorName] = view;
      }
      else
      {
        Views.Add(editorName, view);
      }
    }

    /// <summary>
    /// An unknown name is ignored.
    /// </summary>
    public void RemoveView(string editorName)
    {
      if(Views.ContainsKey(editorName))
      {
        Views.Remove(editorName);
      }
    }

    /// <summary>
    /// Gives null rather than throwing when the name is unknown.
    /// </summary>
    public IConnectorApplicationView GetView(string editorName)
    {
      if(Views.ContainsKey(editorName))
      {
        return Views[editorName];
      }
      else
      {
        return null;
      }
    }

    public virtual Task ExecuteAction(string actionName)
    {
      return Task.CompletedTask;
    }

    public virtual Task ExecuteActionAsync(string actionName, string editorName)
    {
      return Task.CompletedTask;
    }

    /// <summary>
    /// The default reports zero waiting batches.
    /// </summary>
    public virtual Task<int> CheckWaitingBatchesAsync()
    {
      return Task.FromResult(0);
    }
  }

}
