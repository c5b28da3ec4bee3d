/*
 * Builds audit records from a batch of EF Core change-tracker entries and saves them in the
 * logging database. GetLogEntries reads each entry's pending state, so it must run while entries
 * are still Added, Modified or Deleted. Added entries become Create records holding current values
 * and Deleted ones become Delete records holding original values. Modified entries become Update
 * records only when a property differs from the stored row. The first entry serves as master for
 * entries of other tables. Log then turns the records into AuditData rows and writes them with one
 * SaveChanges on the context this class owns.
 */
using LoggingDB.DomainModels;
using LoggingDB.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage;
using SqlServerStandIn;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace LoggingDB
{
    /// <summary>
    /// Turns EF Core change-tracker entries into audit rows and saves them through a LogContext it
    /// creates and owns. Dispose releases that context. On the SQLite stand-in, the context's missing
    /// tables are created as the programs' contexts' are.
    /// </summary>
    public class AuditingDataRepository
    {
        /// <summary>
        /// Set by the constructor and nulled by Dispose, so GetKey and Log fail with a
        /// NullReferenceException after disposal, while a second Dispose returns early.
        /// </summary>
        private LogContext _context;

        public AuditingDataRepository(string connectionString)
        {
            _context = new LogContext(connectionString);
            if (DatabaseSwitch.IsSqlite) _context.Database.Migrate();
        }

        #region Dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            if (_context == null)
                return;

            _context.Dispose();
            _context = null;
        }
        #endregion

        #region CopyObject
        /// <summary>
        /// Copies the public fields of the source, inherited ones included, into public fields of
        /// the same name on the destination. Properties are not matched. Does nothing if either
        /// object is null.
        /// </summary>
        public void CopyObject<T>(object sourceObject, ref T destObject)
        {
            if (sourceObject == null || destObject == null)
                return;

            var sourceType = sourceObject.GetType();
            var destType = destObject.GetType();

            foreach (var pSourceProperty in sourceType.GetFields())
            {
                var pTargetProperty = destType.GetField(pSourceProperty.Name);
                if (pTargetProperty is null)
                    continue;
                pTargetProperty.SetValue(destObject, pSourceProperty.GetValue(sourceObject));
            }
        }
        #endregion

        /// <summary>
        /// entries must hold at least one item, since entries[0] is read before the loop. Entries
        /// in any other state, such as Unchanged, produce no record, so the result can be shorter
        /// than the input.
        /// </summary>
        public List<AuditDataModel> GetLogEntries(List<EntityEntry> entries, LogDataModel logData)
        {
            List<AuditDataModel> Models = new List<AuditDataModel>();
            // Example: if the first entry is an Order keyed 7 and a later entry is an OrderLine,
            // the OrderLine record gets MasterTableName "dbo.Order" and MasterEntityId "7", while
            // Order records get empty strings.
            var MVal = GetTableName(entries[0]);
            var MainEntity = GetPrimaryKeyValue(entries[0]);
            AuditDataModel Model;
            string MTableName;
            string MKey;
            foreach (var entry in entries)
            {
                var ETableName = GetTableName(entry);
                MTableName = MVal == ETableName ? string.Empty : MVal;
                MKey = MVal == ETableName ? string.Empty : MainEntity;
                if (entry.State == EntityState.Added)
                {
                    var NewData = new StringBuilder();
                    SetAddedProperties(entry, NewData);
                    Model = new AuditDataModel

                    {
                        AuditType = AuditTypes.Create,
                        TableName = ETableName,
                        OldValue = null,
                        NewValue = NewData.ToString(),
                        EntityId = GetPrimaryKeyValue(entry),
                        MasterTableName = MTableName,
                        MasterEntityId = MKey,
                        TimeAccessed = DateTime.UtcNow,
                        UserCode = logData.UserCode,
                        IPAddress = logData.IPAddress,
                        MenuCode = logData.MenuCode,
                        UserNameWin = logData.UserNameWin,
                        UserDescription = logData.UserDescription,
                        UserDescriptionAr = logData.UserDescriptionAr,
                        MenuDescription = logData.MenuDescription,
                        MenuDescriptionAr = logData.MenuDescriptionAr,
                        Remarks = "Inserting  " + logData.MenuDescription,
                        RemarksAr = "إضافة  " + logData.MenuDescriptionAr
                    };
                    Models.Add(Model);
                }
                else if (entry.State == EntityState.Modified)
                {
                    var OldData = new StringBuilder();
                    var NewData = new StringBuilder();
                    SetModifiedProperties(entry, OldData, NewData);
                    // Both builders receive the same pairs, so an entry whose tracked changes all
                    // match the stored row adds no Update record.
                    if (OldData.Length > 0 || NewData.Length > 0)
                    {
                        Model = new AuditDataModel

                        {
                            AuditType = AuditTypes.Update,
                            TableName = ETableName,
                            OldValue = OldData.ToString(),
                            NewValue = NewData.ToString(),
                            TimeAccessed = DateTime.UtcNow,
                            UserCode = logData.UserCode,
                            EntityId = GetPrimaryKeyValue(entry),
                            MasterTableName = MTableName,
                            MasterEntityId = MKey,
                            IPAddress = logData.IPAddress,
                            MenuCode = logData.MenuCode,
                            UserNameWin = logData.UserNameWin,
                            UserDescription = logData.UserDescription,
                            UserDescriptionAr = logData.UserDescriptionAr,
                            MenuDescription = logData.MenuDescription,
                            MenuDescriptionAr = logData.MenuDescriptionAr,
                            Remarks = "Updating  " + logData.MenuDescription,
                            RemarksAr = "تعديل  " + logData.MenuDescriptionAr
                        };
                        Models.Add(Model);
                    }

                }
                else if (entry.State == EntityState.Deleted)
                {
                    var OldData = new StringBuilder();
                    SetDeletedProperties(entry, OldData);
                    Model = new AuditDataModel
                    {
                        AuditType = AuditTypes.Delete,
                        TableName = ETableName,
                        OldValue = OldData.ToString(),
                        NewValue = null,
                        TimeAccessed = DateTime.UtcNow,
                        UserCode = logData.UserCode,
                        EntityId = GetPrimaryKeyValue(entry),
                        MasterTableName = MTableName,
                        MasterEntityId = MKey,
                        IPAddress = logData.IPAddress,
                        MenuCode = logData.MenuCode,
                        UserNameWin = logData.UserNameWin,
                        UserDescription = logData.UserDescription,
                        UserDescriptionAr = logData.UserDescriptionAr,
                        MenuDescription = logData.MenuDescription,
                        MenuDescriptionAr = logData.MenuDescriptionAr,
                        Remarks = "Removing  " + logData.MenuDescription,
                        RemarksAr = "حذف  " + logData.MenuDescriptionAr
                    };
                    Models.Add(Model);
                }
            }
            return Models;
        }

        #region SetAddedProperties
        /// <summary>
        /// Writes one "name":"value" pair for each non-null current value, drops the trailing comma
        /// and wraps the result in braces. For example, Id=5, Name=null, Code=A gives
        /// {"Id":"5","Code":"A"}. Each value goes in as a quoted string in its default formatting.
        /// </summary>
        private void SetAddedProperties(EntityEntry entry, StringBuilder newData)
        {
            foreach (var propertyName in entry.CurrentValues.Properties.Select(x => x.Name))
            {
                var value = entry.CurrentValues[propertyName];
                if (value != null)
                    newData.AppendFormat("\"{0}\":\"{1}\",", propertyName, value);
            }
            // If every value is null, the builder stays empty and NewValue is stored as an empty
            // string.
            if (newData.Length <= 0)
                return;
            newData.Remove(newData.Length - 1, 1);
            newData.Insert(0, "{");
            newData.Append("}");
        }
        #endregion

        #region GetKey
        /// <summary>
        /// Reads the name of T's primary key from the logging context's model and casts the value
        /// of the matching property to int. T must be mapped in LogContext and have a single key
        /// property, or Single throws, and that property must hold an int.
        /// </summary>
        public virtual int GetKey<T>(T entity)
        {
            var keyName = _context.Model.FindEntityType(typeof(T)).FindPrimaryKey().Properties.Select(x => x.Name).Single();
            return (int)entity.GetType().GetProperty(keyName).GetValue(entity, null);
        }
        #endregion

        #region SetDeletedProperties
        private void SetDeletedProperties(EntityEntry entry, StringBuilder oldData)
        {
            // Uses the tracked original values, not a database read. Any exception is swallowed,
            // so the Delete record is still added with whatever OldData holds at that point.
            try
            {
                var databaseValues = entry.OriginalValues;
                foreach (var propertyName in databaseValues.Properties.Select(x => x.Name))
                {
                    var value = databaseValues[propertyName];
                    if (value != null)
                        oldData.AppendFormat("\"{0}\":\"{1}\",", propertyName, value);
                }
                if (oldData.Length <= 0)
                    return;
                oldData.Remove(oldData.Length - 1, 1);
                oldData.Insert(0, "{");
                oldData.Append("}");
            }

            catch (Exception)
            {

            }
        }
        #endregion
        #region SetModifiedProperties
        private void SetModifiedProperties(EntityEntry entry, StringBuilder oldData, StringBuilder newData)
        {
            // Queries the database for the stored row, so "old" values are what is saved there,
            // not what was first loaded into the tracker.
            var databaseValues = entry.GetDatabaseValues();
            foreach (var property in entry.OriginalValues.Properties)
            {
                var originalValue = databaseValues[property];
                var currentValue = entry.CurrentValues[property];
                // A property is skipped when either side is null, so changes to or from null are
                // not written. Example: a stored Qty of 3 and a current Qty of 4 give old
                // {"Qty":"3"} and new {"Qty":"4"}.
                if (originalValue != null && currentValue != null && !Equals(originalValue, currentValue))
                {
                    newData.AppendFormat("\"{0}\":\"{1}\",", property.Name, currentValue);
                    oldData.AppendFormat("\"{0}\":\"{1}\",", property.Name, originalValue);
                }
            }
            if (newData.Length > 0)
            {
                newData.Remove(newData.Length - 1, 1);
                newData.Insert(0, "{");
                newData.Append("}");
            }
            if (oldData.Length <= 0)
                return;
            oldData.Remove(oldData.Length - 1, 1);
            oldData.Insert(0, "{");
            oldData.Append("}");
        }

        #endregion
        #region Get Properties
        /// <summary>
        /// Takes the base type's name, or the entity's own name when the base is Object. It returns
        /// an empty string for CreateModify, Creation or a bare Object. Otherwise it prefixes the
        /// schema, which defaults to "dbo".
        /// </summary>
        private string GetTableName(EntityEntry dbEntry)
        {
            string entity = dbEntry.Entity.GetType().BaseType.Name;
            if (entity == "Object")
            {
                try
                {
                    entity = dbEntry.Entity.GetType().Name;
                }
                catch (Exception)
                {

                }
            }
            string sStr = "dbo";
            if (entity == "CreateModify" || entity == "Creation" || entity == "Object") return string.Empty;
            try
            {
                // The schema annotation is read only when the base type is itself mapped in the
                // entry's context, so a class deriving straight from Object always gets "dbo".
                if (dbEntry.Context.Model.FindEntityType(dbEntry.Entity.GetType().BaseType) != null)
                {
                    var data = dbEntry.Context.Model.FindEntityType(dbEntry.Entity.GetType().BaseType)
                        .GetAnnotations().FirstOrDefault(a => a.Name == "Relational:Schema");
                    sStr = data == null || data.Value == null
                        ? "dbo"
                        : data.Value.ToString();
                }
            }
            catch (Exception)
            {
            }
            return sStr + "." + entity;
        }
        /// <summary>
        /// Only the first primary-key property is used. Its value must convert to Int64, and any
        /// value of zero or below is stored as "0", so keys the database has not yet assigned show
        /// up as "0".
        /// </summary>
        private string GetPrimaryKeyValue(EntityEntry entry)
        {
            var key =
                entry.Metadata.FindPrimaryKey().Properties
                    .Select(p => entry.Property(p.Name).CurrentValue).ToArray()[0];

            if (Convert.ToInt64(key) <= 0)
                return "0";
            return key.ToString();
        }
        #endregion
        /// <summary>
        /// Each row gets a new Guid because LogContext marks AuditId as never generated. An empty
        /// list returns without touching the database.
        /// </summary>
        public void Log(List<AuditDataModel> models)
        {
            var auditData = models.Select(model => new AuditData
            {
                UserCode = model.UserCode,
                UserDescription = model.UserDescription,
                UserDescriptionAr = model.UserDescriptionAr,
                MenuCode = model.MenuCode,
                MenuDescription = model.MenuDescription,
                MenuDescriptionAr = model.MenuDescriptionAr,
                Remarks = model.Remarks,
                RemarksAr = model.RemarksAr,
                TimeAccessed = model.TimeAccessed,
                AuditId = Guid.NewGuid(),
                AuditType = GetAuiditType(model.AuditType),
                TableName = model.TableName,
                EntityId = model.EntityId,
                MasterTableName = model.MasterTableName,
                MasterEntityId = model.MasterEntityId,
                NewValue = model.NewValue,
                OldValue = model.OldValue,
                Ipaddress = model.IPAddress,
                UserNameWin = model.UserNameWin
            }).ToList();
            if (!auditData.Any())
                return;

            _context.AuditData.AddRange(auditData);
            _context.SaveChanges();
        }

        /// <summary>
        /// Maps each record type to the one-character code the AuditType column holds. Any value
        /// other than Create or Delete maps to "U".
        /// </summary>
        private string GetAuiditType(AuditTypes auditType)
        {
            if (auditType == AuditTypes.Create)
                return "C";
            if (auditType == AuditTypes.Delete)
                return "D";
            return "U";
        }
    }
}
