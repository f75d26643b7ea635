/*
 * Provides business-layer managers for suite tables: company setup, company preferences, zip codes
 * and the security menu list. They all sit on a shared transaction base tied to the global entity
 * context. Each manager passes a sort order to the base, turns paging off and sets a page size of
 * 25. Records are loaded either through the base Load, given a predicate or a query, or through an
 * asynchronous query whose Completed handler stores the rows and then raises the base
 * load-completed notification. The menu manager also fills newly attached entries from its
 * DefaultValue template, numbers them after their siblings, and can attach or replace an image
 * read from disk before saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using IdeaBlade.EntityModel;
using IdeaBlade.Linq;
using braneTra.BaseModel;
using braneTra.Common;
using braneTra.DataAccessLayer;
using braneTra.Model;
using Gibraltar.Agent.PostSharp;
using PostSharp.Aspects;

namespace braneTra.SuiteManager.BRL
{
    /// <summary>
    /// Adds an abstract Load(int primaryKey) to the transaction base, so every suite manager has to
    /// supply key-based loading. A manager that cannot support it throws instead.
    /// </summary>
    public abstract class SuiteBRLManagerBase<T> : braneTra.BusinessLayer.TransactionBase<T, braneTraGlobalEntities> where T : EntityBase
    {
        protected SuiteBRLManagerBase(SortSelector sort, bool allowPaging, int pageSize) : base(sort, allowPaging, pageSize) { }

        protected SuiteBRLManagerBase(SortSelector sort) : base(sort) { }

        public abstract void Load(int primaryKey);
    }
    
    public class CompanySetupBRL : SuiteBRLManagerBase<tblSMCompanySetup>
    {
        /// <summary>
        /// Sorts by intCompanySetupID descending, so the highest key comes first.
        /// </summary>
        public CompanySetupBRL() : base(new SortSelector(typeof(tblSMCompanySetup), "intCompanySetupID", ListSortDirection.Descending), false, 25)
        {
        }

        protected override void BRLCore_EntityChanged(object sender, EntityChangedEventArgs e)
        {
            if (e.Action == EntityAction.Attach)
            {
                if (e.Entity is tblSMCompanySetup)
                {
                }

            }
        }

        /// <summary>
        /// Backing field for CurrentCompanySetup. It stays null until a GetCompanySetup query
        /// completes, and it is null again if that query returns no rows.
        /// </summary>
        tblSMCompanySetup _CompanySetup;

        protected override void BRLCore_DataSaved(object sender, EntitySavedEventArgs e)
        {
            base.BRLCore_DataSaved(sender, e);
        }

        public override void Load(int primaryKey)
        {
            // Passes a key-equality predicate to the inherited Load(predicate) overload.
            Load(p => p.intCompanySetupID == primaryKey);
        }

        public void GetCompanySetup()
        {
            // The handler is attached to an operation that is already running, so
            // CurrentCompanySetup is not yet set when this method returns. Callers must wait for
            // the load-completed notification before reading it.
            this.ContextManager.BaseQuery.ExecuteAsync().Completed += (s, e) =>
            {
                // Only the first returned row is kept; FirstOrDefault yields null on an empty
                // result.
                CurrentCompanySetup = e.Results.FirstOrDefault();
                OnLoadCompleted(s, e.Results.AsEnumerable());
            };
        }

        public tblSMCompanySetup CurrentCompanySetup
        {
            get { return _CompanySetup; }
            set { _CompanySetup = value; }
        }
        
        /// <summary>
        /// Private forwarder that the completion handlers call, so the base class raises its
        /// load-completed notification with the queried rows.
        /// </summary>
        void OnLoadCompleted(object sender, System.Collections.IEnumerable e)
        {
            base.OnLoadCompleted(sender, e); 
        }
        /// <summary>
        /// Does the same work as the lambda in GetCompanySetup, for use as a named
        /// EntityQueriedEventArgs handler.
        /// </summary>
        void query_Completed(object s, IdeaBlade.EntityModel.EntityQueriedEventArgs<braneTra.Model.tblSMCompanySetup> e)
        {
            CurrentCompanySetup = e.Results.FirstOrDefault();
            OnLoadCompleted(s, e.Results.AsEnumerable());
        }
    }

    public class CompanyPreferenceBRL : SuiteBRLManagerBase<tblSMPreferencesCompany>
    {
        
        public CompanyPreferenceBRL() : base(new SortSelector(typeof(tblSMPreferencesCompany), "intPreferenceCompanyID", ListSortDirection.Descending), false, 25)
        {
        }

        protected override void BRLCore_EntityChanged(object sender, EntityChangedEventArgs e)
        {
            base.BRLCore_EntityChanged(sender, e);
        }

        /// <summary>
        /// Loads every preference row, with no filter applied.
        /// </summary>
        public override void Load()
        {
            var query = this.ContextManager.BaseQuery;
            base.Load(query);
        }

        public override void Load(int primaryKey)
        {
            // The key filter is composed into the query before it reaches base Load, so only
            // matching rows are requested.
            var query = this.ContextManager.BaseQuery.Where(p => p.intPreferenceCompanyID == primaryKey);
            base.Load(query);
        }

        IEnumerable<braneTra.Model.tblSMPreferencesCompany> _CurrentPreference;
        public void GetPreference()
        {
            this.ContextManager.BaseQuery.ExecuteAsync().Completed +=
                         (s, e) =>
                         {
                             // Keeps the whole result sequence, unlike CompanySetupBRL, which
                             // keeps only its first row.
                             CurrentPreference = e.Results;
                             OnLoadCompleted(s, e.Results.AsEnumerable());
                         };
        }
        public IEnumerable<braneTra.Model.tblSMPreferencesCompany> CurrentPreference
        {
            get { return _CurrentPreference; }
            set { _CurrentPreference = value; }
        }
        void OnLoadCompleted(object sender, System.Collections.IEnumerable e)
        {
            base.OnLoadCompleted(sender, e);
        }
        void query_Completed(object s, IdeaBlade.EntityModel.EntityQueriedEventArgs<braneTra.Model.tblSMPreferencesCompany> e)
        {
            CurrentPreference = e.Results;
            OnLoadCompleted(s, e.Results.AsEnumerable());
        }
    }

    public class ZipCodePostalBRL : SuiteBRLManagerBase<tblSMZipCode>
    {
        public ZipCodePostalBRL() : base(new SortSelector(typeof(tblSMZipCode), "intZipCodeID", ListSortDirection.Descending), false, 25)
        {
        }

        protected override void BRLCore_EntityChanged(object sender, EntityChangedEventArgs e)
        {
            if (e.Action == EntityAction.Attach)
            {
                if (e.Entity is tblSMZipCode)
                {
                }

            }
        }

        /// <summary>
        /// Same pattern as CompanySetupBRL.Load: a key-equality predicate passed to the inherited
        /// Load.
        /// </summary>
        public override void Load(int primaryKey)
        {
            Load(p => p.intZipCodeID == primaryKey);
        }
    }

    public class GlobalMenuBRL : SuiteBRLManagerBase<tblSMSecurityMenuList>
    {
        

        /// <summary>
        /// Sorts by intSort ascending, so entries come out in their stored order. DefaultValue
        /// starts as an empty entity and serves as the template for entries attached later.
        /// </summary>
        public GlobalMenuBRL() :
            base(new SortSelector("intSort", ListSortDirection.Ascending), false, 25)
        {
            this.DefaultValue = new tblSMSecurityMenuList();
        }

        IEnumerable<braneTra.Model.tblSMSecurityMenuList> _Menu;

        public IEnumerable<braneTra.Model.tblSMSecurityMenuList> Menu
        {
            get { return _Menu; }
            set { _Menu = value; }
        }
        public override void Load(int primaryKey)
        {
            // Menu entries are loaded only as a whole through Load(); loading by key is refused.
            throw new NotSupportedException();
        }

        protected override void BRLCore_EntityChanging(object sender, EntityChangingEventArgs e)
        {
            // The base handler runs first; the template values are copied only afterwards, and
            // only for menu entries being attached.
            base.BRLCore_EntityChanging(sender, e);
            if (e.Action == EntityAction.Attach)
            {
                // Copies the template's parent, module, icon, text, type and expanded flag into
                // the new entry. Its intSort is set one past the largest intSort among loaded
                // entries with the same parent. For example, if siblings under parent 5 have sorts
                // 1, 2 and 4, the new entry gets 5. Only rows in EntityResult are considered.
                if (e.Entity is tblSMSecurityMenuList)
                {
                    (e.Entity as tblSMSecurityMenuList).intParentID = this.DefaultValue.intParentID;
                    (e.Entity as tblSMSecurityMenuList).strModuleName = this.DefaultValue.strModuleName;
                    (e.Entity as tblSMSecurityMenuList).imgIcon = this.DefaultValue.imgIcon;
                    (e.Entity as tblSMSecurityMenuList).strDescription = this.DefaultValue.strDescription;
                    (e.Entity as tblSMSecurityMenuList).strName = this.DefaultValue.strName;
                    (e.Entity as tblSMSecurityMenuList).strType = this.DefaultValue.strType;
                    (e.Entity as tblSMSecurityMenuList).ysnExpanded = this.DefaultValue.ysnExpanded;

                    (e.Entity as tblSMSecurityMenuList).intSort = (int)Methods.IsNull(this.EntityResult.Where(p => p.intParentID == this.DefaultValue.intParentID).Max(p => p.intSort), 0) + 1;
                }

            }
        }

        public override void Load()
        {
            // Eager-loads each entry's tblSMSecurityUserMenus together with the menu rows.
            var query = this.ContextManager.BaseQuery.Include(p => p.tblSMSecurityUserMenus);
            base.Load(query);
        }

        #region Image upload

        public void UploadData(string filePath)
        {
            tblSMImageFile file;
            // A menu item keeps at most one image here: if one exists its bytes are replaced in
            // place, otherwise a new image entity is created with the next free key and added.
            // Either way Current must be set, and a missing or unreadable file throws from
            // ReadAllBytes before anything changes.
            if (this.Current.tblSMImageFiles.FirstOrDefault()!=null)
            {
                // This temporary entity only carries the bytes that were read. Only the existing
                // image attached to Current is changed, and no new entity is added.
                file = new tblSMImageFile();
                file.imgFile = System.IO.File.ReadAllBytes(filePath);
                var image = this.Current.tblSMImageFiles.FirstOrDefault();
                image.imgFile = file.imgFile;
            }
            else
            {
                file = this.CreateCustomEntity<tblSMImageFile>();
                // The new key is the largest existing intImageFileID plus one. The cast to int?
                // makes Max give null when there are no images, so the fallback 0 yields 1. For
                // example, a maximum of 41 gives 42.
                file.intImageFileID = (int)Methods.IsNull(this.ContextManager.GetCustomQuery<tblSMImageFile>().Max(p => (int?)p.intImageFileID), 0) + 1;
                file.imgFile = System.IO.File.ReadAllBytes(filePath);
                this.Current.tblSMImageFiles.Add(file);
            }

            // Both branches end here, so the changed or new image and anything else pending are
            // persisted.
            Save();
           
        }
        #endregion
    }
}
