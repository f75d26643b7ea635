// Stand-in for the audit trail's AuditService: audit records kept in memory and paged per application.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using braneTra.ConnectionManager.AuditProxy;

namespace braneTra.Stubs.ServicesHost
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class AuditService : IAuditService
    {
        readonly List<tblAuditMaster> logs = new List<tblAuditMaster>();

        public AuditInfo Process(tblAuditMaster auditRecord)
        {
            lock (logs)
            {
                auditRecord.intAuditID = logs.Count + 1;
                logs.Add(auditRecord);
            }
            return new AuditInfo();
        }

        /// <summary>The page of pageSize records of the application that starts at record startIndex, in the order kept.</summary>
        public tblAuditMaster[] GetAuditLogs(string applicationName, int startIndex, int pageSize)
        {
            lock (logs)
                return logs.Where(l => l.strApplication == applicationName).Skip(startIndex).Take(pageSize).ToArray();
        }

        public int GetTotalAuditLogs(string applicationName)
        {
            lock (logs)
                return logs.Count(l => l.strApplication == applicationName);
        }

        public IAsyncResult BeginProcess(tblAuditMaster auditRecord, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public AuditInfo EndProcess(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginGetAuditLogs(string applicationName, int startIndex, int pageSize, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public tblAuditMaster[] EndGetAuditLogs(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginGetTotalAuditLogs(string applicationName, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public int EndGetTotalAuditLogs(IAsyncResult result) { throw new NotSupportedException(); }
    }
}
