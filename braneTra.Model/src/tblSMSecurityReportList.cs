/*
 * An entity class mapped to dbo.tblSMSecurityReportList holds a report row's identity key, the
 * foreign key of its module, a name, a description and a reference to the owning
 * tblSMSecurityModuleList. Attributes on each property drive column mapping, required-value and
 * length validation, data-contract serialization and UI binding. The public constructor and the
 * InitializeAspects override both end in the private InitializeAspects(bool). That method builds
 * this instance's ProvideEntityAspect from one static prototype and then runs its runtime
 * initialization.
 */
using System;
using System.Data.Common;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using IdeaBlade.Aop;
using IdeaBlade.EntityModel;
using IdeaBlade.Validation;


namespace braneTra.Model
{
    [PostSharp.Extensibility.HasInheritedAttribute()]
    [Table("tblSMSecurityReportList", Schema="dbo")]
	public partial class tblSMSecurityReportList:braneTra.BaseModel.braneTraEntity
	{
        public tblSMSecurityReportList()
				{
			
			   // Calls the private overload directly, so base.InitializeAspects is not run during
			   // construction.
			   InitializeAspects(true);
                
			
		}
		// mutable primitive properties
		private int _intSecurityReportListID;
		/// <summary>
		/// With the Identity option, the database assigns this key on insert.
		/// </summary>
		[Key]
		[RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityReportList_intSecurityReportListID")]
		[DataMember]
        [Bindable(true, BindingDirection.TwoWay)]
		[EditableAttribute(true)]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Column("intSecurityReportListID")]
		[Display(Name = "intSecurityReportListID", AutoGenerateField = true)]
				public  int intSecurityReportListID
		{
			[DebuggerStepThrough]
							get { return this._intSecurityReportListID; }
			[DebuggerStepThrough]
			set { this._intSecurityReportListID = value; }
		}

		// mutable primitive properties
		private int _intSecurityModuleListID;
		/// <summary>
		/// ForeignKey points at the tblSMSecurityModuleList navigation property, so this id and
		/// that reference describe the same link. The setters only write fields, so nothing here
		/// keeps the two in step.
		/// </summary>
		[ForeignKey("tblSMSecurityModuleList")]
		[Column("intSecurityModuleListID")]
		[Display(Name = "intSecurityModuleListID", AutoGenerateField = false)]
        [Bindable(false)]
		[RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityReportList_intSecurityModuleListID")]
		[EditableAttribute(true)]
		[DataMember]
				public  int intSecurityModuleListID
		{
			[DebuggerStepThrough]
							get { return this._intSecurityModuleListID; }
			[DebuggerStepThrough]
			set { this._intSecurityModuleListID = value; }
		}

		// mutable primitive properties
		private string _strReportName;
		/// <summary>
		/// Required, with a 50-character limit enforced by the verifier.
		/// </summary>
		[StringLengthVerifier(MaxValue = 50, IsRequired = true, ErrorMessageResourceName="tblSMSecurityReportList_strReportName")]
		[DataMember]
        [Bindable(true, BindingDirection.TwoWay)]
		[EditableAttribute(true)]
		[Column("strReportName")]
		[Display(Name = "strReportName", AutoGenerateField = true)]
				public  string strReportName
		{
			[DebuggerStepThrough]
							get { return this._strReportName; }
			[DebuggerStepThrough]
			set { this._strReportName = value; }
		}

		// mutable primitive properties
		private string _strDescription;
		[Display(Name = "strDescription", AutoGenerateField = true)]
		[EditableAttribute(true)]
		[Column("strDescription")]
		[StringLengthVerifier(MaxValue = 50, IsRequired = false, ErrorMessageResourceName="tblSMSecurityReportList_strDescription")]
        [Bindable(true, BindingDirection.TwoWay)]
		[DataMember]
				public  string strDescription
		{
			[DebuggerStepThrough]
							get { return this._strDescription; }
			[DebuggerStepThrough]
			set { this._strDescription = value; }
		}

		// navigation property
		private tblSMSecurityModuleList _tblSMSecurityModuleList;
		[Display(Name = "tblSMSecurityModuleList", AutoGenerateField = false)]
		[DataMember]
		[InversePropertyAttribute("tblSMSecurityReportLists")]
        [Bindable(false)]
				public  tblSMSecurityModuleList tblSMSecurityModuleList
		{
			[DebuggerStepThrough]
							get { return this._tblSMSecurityModuleList; }
			[DebuggerStepThrough]
			set { this._tblSMSecurityModuleList = value; }
		}
        public class EntityPropertyNames
        {
				}

		#region IdeaBlade aspects
		/// <summary>
		/// Shared by every instance and used only as a template; each entity gets its own aspect
		/// from CreateInstance.
		/// </summary>
		private static readonly ProvideEntityAspect _entityAspectPrototype = new ProvideEntityAspect();
				/// <summary>
				/// Excluded from serialization, so a deserialized copy has no aspect until one of
				/// the InitializeAspects methods runs.
				/// </summary>
				[NonSerialized]
		private ProvideEntityAspect _provideEntityAspect = null;
        protected override void InitializeAspects()
        {
            base.InitializeAspects();
            // Runs after the base initialization and replaces any aspect made in the constructor
            // with a new one.
            InitializeAspects(true);
        }
		private void InitializeAspects(bool usingFullAspectSelection)
        {
            _provideEntityAspect = (ProvideEntityAspect)((PostSharp.Aspects.InstanceLevelAspect)_entityAspectPrototype).CreateInstance(new PostSharp.Aspects.AdviceArgs(this));
			// Must follow CreateInstance, because it initializes the aspect just assigned to the
			// field.
			_provideEntityAspect.RuntimeInitializeInstance();

        }
		#endregion IdeaBlade aspects

	}
}
