/*
 * Maps one row of dbo.tblSMPreferencesUser to a DevForce entity derived from braneTraEntity. Each
 * column has a private backing field and a public property with plain get and set. The attributes
 * on each property drive database mapping, validation through IdeaBlade verifiers, display
 * metadata and data binding. Each row links to one tblSMSecurityUser through intUserID.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using IdeaBlade.EntityModel;
using IdeaBlade.Validation;
using PostSharp.Aspects;
using PostSharp.Extensibility;
using IdeaBlade.Aop;
using braneTra.BaseModel;

namespace braneTra.Model
{
	[ProvideEntityAspect]
	[Table("tblSMPreferencesUser", Schema="dbo")]
	public partial class tblSMPreferencesUser : braneTraEntity
	{
		#region Generated Fields
		
		int _intPreferenceUserID;
		string _strFieldName;
		string _strFieldCaption;
		string _strFieldType;
		string _strFieldValue;
		int _intUserID;
		int _intUserGroupID;
		/// <summary>
		/// Navigation reference to the owning user, joined on intUserID by the ForeignKey attribute
		/// on that property.
		/// </summary>
		tblSMSecurityUser _tblSMSecurityUser;
		#endregion

		#region Generated Properties

        
		/// <summary>
		/// Identity key, so the database assigns its value when the row is inserted rather than the
		/// caller.
		/// </summary>
		[
		DataMember,
		Key,
		RequiredValueVerifier(ErrorMessageResourceName = "tblSMPreferencesUser_intPreferenceUserID"),
		Display(Name = "intPreferenceUserID", AutoGenerateField = true),
		DatabaseGenerated(DatabaseGeneratedOption.Identity),
		Column("intPreferenceUserID"),
		Editable(true),
		Bindable(true, BindingDirection.TwoWay)
		]
		public int intPreferenceUserID
        {
			get { return _intPreferenceUserID; }
			set { _intPreferenceUserID = value; }
    	}
                
		/// <summary>
		/// Optional, and the verifier limits it to 50 characters. Its error text comes from the
		/// named resource key.
		/// </summary>
		[
		DataMember,
		StringLengthVerifier(MaxValue = 50, IsRequired=false, ErrorMessageResourceName = "tblSMPreferencesUser_strFieldName"),
		Display(Name = "strFieldName", AutoGenerateField = true),
		Column("strFieldName"),
		Editable(true),
		Bindable(true, BindingDirection.TwoWay)
		]
		public string strFieldName
        {
			get { return _strFieldName; }
			set { _strFieldName = value; }
    	}
                
		[
		DataMember,
		StringLengthVerifier(MaxValue = 50, IsRequired=false, ErrorMessageResourceName = "tblSMPreferencesUser_strFieldCaption"),
		Display(Name = "strFieldCaption", AutoGenerateField = true),
		Column("strFieldCaption"),
		Editable(true),
		Bindable(true, BindingDirection.TwoWay)
		]
		public string strFieldCaption
        {
			get { return _strFieldCaption; }
			set { _strFieldCaption = value; }
    	}
                
		/// <summary>
		/// The only string column with IsRequired=true, so a null value fails verification while
		/// the other strings may stay empty.
		/// </summary>
		[
		DataMember,
		StringLengthVerifier(MaxValue = 50, IsRequired=true, ErrorMessageResourceName = "tblSMPreferencesUser_strFieldType"),
		Display(Name = "strFieldType", AutoGenerateField = true),
		Column("strFieldType"),
		Editable(true),
		Bindable(true, BindingDirection.TwoWay)
		]
		public string strFieldType
        {
			get { return _strFieldType; }
			set { _strFieldType = value; }
    	}
                
		/// <summary>
		/// Kept as text of at most 50 characters, whatever type strFieldType names.
		/// </summary>
		[
		DataMember,
		StringLengthVerifier(MaxValue = 50, IsRequired=false, ErrorMessageResourceName = "tblSMPreferencesUser_strFieldValue"),
		Display(Name = "strFieldValue", AutoGenerateField = true),
		Column("strFieldValue"),
		Editable(true),
		Bindable(true, BindingDirection.TwoWay)
		]
		public string strFieldValue
        {
			get { return _strFieldValue; }
			set { _strFieldValue = value; }
    	}
                
		/// <summary>
		/// AutoGenerateField false and Bindable(false) keep this key out of generated fields and
		/// binding. The relation is still exposed through the tblSMSecurityUser property.
		/// </summary>
		[
		DataMember,
		ForeignKey("tblSMSecurityUser"),
		RequiredValueVerifier(ErrorMessageResourceName = "tblSMPreferencesUser_intUserID"),
		Display(Name = "intUserID", AutoGenerateField = false),
		Column("intUserID"),
		Editable(true),
		Bindable(false)
		]
		public int intUserID
        {
			get { return _intUserID; }
			set { _intUserID = value; }
    	}
                
		/// <summary>
		/// Required plain integer. No foreign key or navigation is declared for it here.
		/// </summary>
		[
		DataMember,
		RequiredValueVerifier(ErrorMessageResourceName = "tblSMPreferencesUser_intUserGroupID"),
		Display(Name = "intUserGroupID", AutoGenerateField = true),
		Column("intUserGroupID"),
		Editable(true),
		Bindable(true, BindingDirection.TwoWay)
		]
		public int intUserGroupID
        {
			get { return _intUserGroupID; }
			set { _intUserGroupID = value; }
    	}
                
		/// <summary>
		/// InverseProperty pairs this reference with the tblSMPreferencesUsers collection on
		/// tblSMSecurityUser, so both ends describe a single relationship.
		/// </summary>
		[
		DataMember,
		InverseProperty("tblSMPreferencesUsers"),
		Display(Name = "tblSMSecurityUser", AutoGenerateField = false),
		Bindable(false)
		]
		public tblSMSecurityUser tblSMSecurityUser
        {
			get { return _tblSMSecurityUser; }
			set { _tblSMSecurityUser = value; }
    	}
		#endregion
    }
}
