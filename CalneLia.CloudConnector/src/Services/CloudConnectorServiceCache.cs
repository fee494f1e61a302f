/*
 * Keeps in-memory lists of active applications per company and option lists per application, each
 * keyed by Guid, along with the current entity whose flag drives ServiceEnabled. A company's list
 * can be replaced whole through SetCompanyApplications, or edited one entry at a time; entries are
 * matched on LocalApplication.Id. A company counts as initialized once any value has been stored
 * for it, even a null or empty list. Lookups return null for unknown keys and never throw for
 * them.
 */
using System.Collections.Generic;
using System;
using CalneLia.CloudConnector.Model;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;

namespace CalneLia.CloudConnector.Services
{
  public class CloudConnectorServiceCache
  {
    private Dictionary<Guid, List<ActiveApplication>> ApplicationCache { get; }

    private Dictionary<Guid, List<ApplicationOption>> ApplicationOptionsCache { get; }

    public CloudConnectorServiceCache()
    {
      ApplicationCache = new Dictionary<Guid, List<ActiveApplication>>();
      ApplicationOptionsCache = new Dictionary<Guid, List<ApplicationOption>>();
    }

    public IEntityRole Entity { get; set; }

    /// <summary>
    /// A null Entity counts as disabled.
    /// </summary>
    public bool ServiceEnabled => Entity?.CloudConnectorServiceEnabled ?? false;

    /// <summary>
    /// Stores the caller's list reference, replacing any earlier one; storing null still marks the
    /// company initialized.
    /// </summary>
    public void SetCompanyApplications(Guid companyId, List<ActiveApplication> applications)
    {
      if(ApplicationCache.ContainsKey(companyId))
      {
        ApplicationCache[companyId] = applications;
      }
      else
      {
        ApplicationCache.Add(companyId, applications);
      }
    }

    public List<ActiveApplication> GetCompanyApplications(Guid companyId)
    {
      // Guid.Empty gives null even when something is stored under it.
      if(companyId == Guid.Empty)
        return null;

      if(ApplicationCache.ContainsKey(companyId))
      {
        return ApplicationCache[companyId];
      }
      return null;
    }

    /// <summary>
    /// Only the first list stored for an id is kept; later calls for the same id leave the entry as
    /// it is.
    /// </summary>
    public void SetApplicationOptions(Guid applicationId, List<ApplicationOption> applicationOption)
    {
      if(!ApplicationOptionsCache.ContainsKey(applicationId))
      {
        ApplicationOptionsCache[applicationId] = applicationOption;
      }
    }

    /// <summary>
    /// Three outcomes: an unknown id gives null, a stored null gives a fresh empty list (not stored
    /// back), otherwise the stored list.
    /// </summary>
    public List<ApplicationOption> GetApplicationOptions(Guid applicationId)
    {
      if(ApplicationOptionsCache.ContainsKey(applicationId))
      {
        if(ApplicationOptionsCache[applicationId] != null)
          return ApplicationOptionsCache[applicationId];
        else
        {
          return new List<ApplicationOption>();
        }
      }
      else
      {
        return null;
      }
    }

    public ActiveApplication GetCompanyApplicationById(Guid companyId, Guid applicationId)
    {
      if(companyId == Guid.Empty)
        return null;

      if(applicationId == Guid.Empty)
        return null;

      if(ApplicationCache.ContainsKey(companyId))
      {
        // Find gives the first match or null; a stored null list also gives null.
        return ApplicationCache[companyId]?.Find(a => a.LocalApplication.Id == applicationId);
      }
      return null;
    }

    public void RemoveCompanyApplicationById(Guid companyId, Guid applicationId)
    {
      if(ApplicationCache.ContainsKey(companyId))
      {
        ApplicationCache[companyId]?.RemoveAll(a => a.LocalApplication.Id == applicationId);
      }
    }

    public void AddCompanyApplicationById(Guid companyId, Guid applicationId, ActiveApplication application)
    {
      // An existing list is edited in place, so callers holding it see the change; a missing or
      // null entry starts a new list.
      var applicationList = (ApplicationCache.ContainsKey(companyId) ? ApplicationCache[companyId] : null) ?? new List<ActiveApplication>();
      // Acts as an upsert matched on applicationId, not on application.LocalApplication.Id: with
      // entries {A, B}, adding for id B removes the old B and appends the new one, giving {A, B'}.
      applicationList.RemoveAll(a => a.LocalApplication.Id == applicationId);
      applicationList.Add(application);
      SetCompanyApplications(companyId, applicationList);
    }

    /// <summary>
    /// True even when the stored list is null or empty.
    /// </summary>
    public bool IsInitializedForCompany(Guid companyId)
    {
      return ApplicationCache.ContainsKey(companyId);
    }

  }
}
