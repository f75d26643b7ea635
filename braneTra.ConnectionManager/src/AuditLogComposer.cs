/*
 * Builds one audit record from a set of tracked entities and sends it to an audit web service in
 * the background. Compose walks the entities by tracking state and makes an Inserted, Deleted or
 * Updated detail row for each; updated rows also carry one entry per changed property value. The
 * finished record goes to Process on a separate task, which creates a service client, points it at
 * the audit host and starts an asynchronous call. OnProcessCompleted logs any transport or
 * service-reported error, then closes the client, aborting it if closing fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using braneTra.Common;
using braneTra.ConnectionManager.AuditProxy;
using Gibraltar.Agent;
using IdeaBlade.EntityModel;
using braneTra.BaseModel;
using System.Threading.Tasks;

namespace braneTra.ConnectionManager
{
    public class AuditLogComposer
    {
        /// <summary>
        /// Holds the client between Process and OnProcessCompleted, so one instance handles one
        /// send at a time; EntityServerSaveManager creates a fresh composer for each save.
        /// </summary>
        private AuditServiceClient _client;

        public AuditLogComposer()
        {
        }

        [SuppressError]
        public void Compose(IEnumerable<EntityBase> entities, int userID, string machineID, int connectionID, string auditTrailUri)
        {
            // The action is invoked straight away, so building the record runs synchronously on
            // the caller's thread; only the service call is moved onto a task.
            var task = new Action(() =>
                {
                    // User ID and connection ID are stored as decimal strings; Details starts as
                    // an empty array and is replaced once the loop finishes.
                    var entry = new tblAuditMaster()
                        {
                            strApplication = "braneTra Suite",
                            strChangedBy = userID.ToString(),
                            strMachineID = machineID,
                            strReference = connectionID.ToString(),
                            dtmDateUpdated = DateTime.Now,
                            Details = new tblAuditDetail[0]
                        };

                    var details = new List<tblAuditDetail>();
                    foreach (var e in entities)
                    {
                        // Entities in any other state produce no detail row.
                        switch (e.EntityAspect.EntityState)
                        {
                            case EntityState.Modified:
                                // Only the first key value is recorded, so a composite key (7, 3)
                                // is logged as record "7".
                                var updatedDetail = new tblAuditDetail()
                                    {
                                        strTableName = e.GetType().Name,
                                        strType = "Updated",
                                        strRecordID = e.EntityAspect.EntityKey.Values.FirstOrDefault().ToString()
                                    };

                                var updatedColumnDetails = new List<tblAuditColumnDetail>();
                                foreach (var prop in e.EntityAspect.EntityMetadata.EntityProperties)
                                {
                                    // Only properties whose data type's base type differs from the
                                    // entity type's base type are compared; the rest are skipped
                                    // without being read.
                                    if(prop.DataType.BaseType != prop.EntityType.BaseType)
                                    {
                                        var oldVal = e.EntityAspect.GetValue(prop.Name, EntityVersion.Original);
                                        var newVal = e.EntityAspect.GetValue(prop.Name, EntityVersion.Current);
                                        // Object.Equals treats two nulls as equal and otherwise
                                        // uses the value's own Equals; a change from null to 5 is
                                        // stored as old "N/A", new "5".
                                        if(!Object.Equals(oldVal, newVal))
                                        {
                                            updatedColumnDetails.Add(new tblAuditColumnDetail()
                                                {
                                                    strFieldName = prop.Name,
                                                    strOldValue = oldVal == null ? "N/A" : oldVal.ToString(),
                                                    strNewValue = newVal == null ? "N/A" : newVal.ToString()
                                                });
                                        }
                                    }
                                }
                                // An updated entity with no differing values still gets a row,
                                // with an empty column array.
                                updatedDetail.ColumnDetails = updatedColumnDetails.ToArray();

                                details.Add(updatedDetail);
                                break;
                            case EntityState.Added:
                                details.Add(new tblAuditDetail()
                                    {
                                        strTableName = e.GetType().Name,
                                        strType = "Inserted",
                                        strRecordID = e.EntityAspect.EntityKey.Values.FirstOrDefault().ToString()
                                    });
                                break;
                            case EntityState.Deleted:
                                details.Add(new tblAuditDetail()
                                    {
                                        strTableName = e.GetType().Name,
                                        strType = "Deleted",
                                        strRecordID = e.EntityAspect.EntityKey.Values.FirstOrDefault().ToString()
                                    });
                                break;
                        }
                    }

                    entry.Details = details.ToArray();

                    //Log to audittrail server
                    Task.Factory.StartNew(() => Process(entry, auditTrailUri));
                });

            task();
        }

        [SuppressError]
        private void Process(tblAuditMaster entry, string auditTrailUri)
        {
            var host = auditTrailUri.Replace("http://", "");

            _client = new AuditServiceClient();
            _client.Endpoint.Address = new EndpointAddress(string.Format("http://{0}/Service/AuditService.svc", host));
            // The handler is attached before the async call so the completion is not missed; it
            // detaches itself when it runs.
            _client.ProcessCompleted += OnProcessCompleted;
            _client.ProcessAsync(entry);
        }

        private void OnProcessCompleted(object sender, ProcessCompletedEventArgs e)
        {
            _client.ProcessCompleted -= OnProcessCompleted;
            // Transport failures arrive in e.Error, and Result is only read when there is none; a
            // call that reached the service can still report its own exception inside the result.
            if (e.Error != null)
                Log.Warning(e.Error, "Audit Trail", "Audit Trail", "Audit Trail", "");
            else if (e.Result.Exception != null)
                Log.Warning(e.Result.Exception, "Audit Trail", "Audit Trail", "Audit Trail", "");

            // Close can throw on a faulted or timed-out channel; Abort then tears it down without
            // further communication.
            try
            {
                _client.Close();
            }
            catch (CommunicationException)
            {
                _client.Abort();
            }
            catch (TimeoutException)
            {
                _client.Abort();
            }
        }
    }
}
