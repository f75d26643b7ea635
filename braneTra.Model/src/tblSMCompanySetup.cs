/*
 * Maps one row of the dbo.tblSMCompanySetup table to a persistable entity built on braneTraEntity,
 * with attributes carrying the column names, the identity key and the validation limits. Each
 * nullable integer foreign key names the navigation property it fills, such as intCityID with
 * tblSMCity. Each navigation property points back through InversePropertyAttribute to a
 * tblSMCompanySetups property on the related type. The length verifiers cap text columns between
 * 15 and 500 characters, and strCompanyName is the only text column marked required. strNote has
 * no length verifier.
 */
namespace braneTra.Model
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Transactions;
	using IdeaBlade.Aop;
	using IdeaBlade.EntityModel;
	using IdeaBlade.Validation;
	using EntityAspect = IdeaBlade.EntityModel.EntityAspect;
	using braneTra.BaseModel;
	

	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
    [global::System.ComponentModel.DataAnnotations.Schema.TableAttribute("tblSMCompanySetup", Schema="dbo")]
    public class tblSMCompanySetup : braneTraEntity
    {
        /// <summary>
        /// The constructor is empty, so a new instance starts with default values.
        /// intCompanySetupID is 0 until the database assigns it, since the key is marked as an
        /// identity column. Every string, nullable foreign key and navigation property starts as
        /// null. strCompanyName is the only one of these whose verifier sets IsRequired, so it must
        /// be set before the entity passes validation. For example, a name of 101 characters also
        /// fails, because its MaxValue is 100.
        /// </summary>
        public tblSMCompanySetup()
        {
        }
		
		#region Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intCompanySetupID"), global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity), global::System.ComponentModel.DataAnnotations.KeyAttribute(), global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="intCompanySetupID", AutoGenerateField=true), global::IdeaBlade.Validation.RequiredValueVerifierAttribute(ErrorMessageResourceName="tblSMCompanySetup_intCompanySetupID")]
		public int intCompanySetupID { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strCompanyName"), global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="strCompanyName", AutoGenerateField=true), global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=100, IsRequired=true, ErrorMessageResourceName="tblSMCompanySetup_strCompanyName")]
		public string strCompanyName { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strContactName"), global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="strContactName", AutoGenerateField=true), global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMCompanySetup_strContactName")]
		public string strContactName { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strAddress"), global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="strAddress", AutoGenerateField=true), global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=100, IsRequired=false, ErrorMessageResourceName="tblSMCompanySetup_strAddress")]
		public string strAddress { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intCityID"), global::System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("tblSMCity"), global::System.ComponentModel.Bindable(false), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="intCityID", AutoGenerateField=false)]
		public global::System.Nullable<int> intCityID { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intStateID"), global::System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("tblSMState"), global::System.ComponentModel.Bindable(false), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="intStateID", AutoGenerateField=false)]
		public global::System.Nullable<int> intStateID { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intZipCodeID"), global::System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("tblSMZipCode"), global::System.ComponentModel.Bindable(false), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="intZipCodeID", AutoGenerateField=false)]
		public global::System.Nullable<int> intZipCodeID { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("intCountryID"), global::System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("tblSMCountry"), global::System.ComponentModel.Bindable(false), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="intCountryID", AutoGenerateField=false)]
		public global::System.Nullable<int> intCountryID { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strPhone"), global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="strPhone", AutoGenerateField=true), global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMCompanySetup_strPhone")]
		public string strPhone { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strFax"), global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="strFax", AutoGenerateField=true), global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=25, IsRequired=false, ErrorMessageResourceName="tblSMCompanySetup_strFax")]
		public string strFax { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("memWebSite"), global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="memWebSite", AutoGenerateField=true), global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=500, IsRequired=false, ErrorMessageResourceName="tblSMCompanySetup_memWebSite")]
		public string memWebSite { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strEmail"), global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="strEmail", AutoGenerateField=true), global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=75, IsRequired=false, ErrorMessageResourceName="tblSMCompanySetup_strEmail")]
		public string strEmail { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strFederalTaxID"), global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="strFederalTaxID", AutoGenerateField=true), global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMCompanySetup_strFederalTaxID")]
		public string strFederalTaxID { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strStateTaxID"), global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="strStateTaxID", AutoGenerateField=true), global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMCompanySetup_strStateTaxID")]
		public string strStateTaxID { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strBusinessType"), global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="strBusinessType", AutoGenerateField=true), global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=15, IsRequired=false, ErrorMessageResourceName="tblSMCompanySetup_strBusinessType")]
		public string strBusinessType { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strUPCCode"), global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="strUPCCode", AutoGenerateField=true), global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=25, IsRequired=false, ErrorMessageResourceName="tblSMCompanySetup_strUPCCode")]
		public string strUPCCode { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strIndustryID"), global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="strIndustryID", AutoGenerateField=true), global::IdeaBlade.Validation.StringLengthVerifierAttribute(MaxValue=15, IsRequired=false, ErrorMessageResourceName="tblSMCompanySetup_strIndustryID")]
		public string strIndustryID { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.EditableAttribute(true), global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("strNote"), global::System.ComponentModel.Bindable(true, BindingDirection.TwoWay), global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="strNote", AutoGenerateField=true)]
		public string strNote { get; set; }
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.Schema.InversePropertyAttribute("tblSMCompanySetups"), global::System.ComponentModel.Bindable(false), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="tblSMCity", AutoGenerateField=false)]
		public tblSMCity tblSMCity { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.Schema.InversePropertyAttribute("tblSMCompanySetups"), global::System.ComponentModel.Bindable(false), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="tblSMCountry", AutoGenerateField=false)]
		public tblSMCountry tblSMCountry { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.Schema.InversePropertyAttribute("tblSMCompanySetups"), global::System.ComponentModel.Bindable(false), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="tblSMState", AutoGenerateField=false)]
		public tblSMState tblSMState { get; set; }

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(), global::System.ComponentModel.DataAnnotations.Schema.InversePropertyAttribute("tblSMCompanySetups"), global::System.ComponentModel.Bindable(false), global::System.ComponentModel.DataAnnotations.DisplayAttribute(Name="tblSMZipCode", AutoGenerateField=false)]
		public tblSMZipCode tblSMZipCode { get; set; }
		#endregion

		#region Aspect Support
		/// <summary>
		/// Initializes the entity aspects.
		/// </summary>
		protected override void InitializeAspects()
		{
			// The override adds no aspects of its own and only passes control to braneTraEntity.
			// Keeping this call preserves whatever aspect setup the base class performs; removing
			// it would skip that setup for this entity.
			base.InitializeAspects();
		}
		#endregion

		/// <summary>
		/// Exposes the entity properties of <see cref="tblSMCompanySetup"/> entity.
		/// </summary>
		public class EntityPropertyNames
		{
		}
    }
}
