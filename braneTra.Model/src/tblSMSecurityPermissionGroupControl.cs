namespace braneTra.Model
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
	using System.Data.Objects;
	using System.Data.EntityClient;
	
	using IdeaBlade.Validation;
	
	using braneTra.BaseModel;

	///<summary>
	///<para>Entity type for entity type tblSMSecurityPermissionGroupControl.</para>
	///<para>Entity key defined by property <c cref="#intSecurityPermissionGroupControlID">intSecurityPermissionGroupControlID</c>.</para>
	///</summary>
	///<seealso cref="tblSMSecurityPermissionGroup" />
	
	// CLASS DOCUMENTATION
	[Table("tblSMSecurityPermissionGroupControl", Schema="dbo")]

	public class tblSMSecurityPermissionGroupControl : braneTraEntity
	{
		
		#region Constructors
		
		/// <summary>
		/// Does no setup, so every property starts at its type default: the key is 0 until the
		/// store assigns an identity value on insert, the group and control links are null, and
		/// strPermission is null.
		/// </summary>
		public tblSMSecurityPermissionGroupControl()
		{
		}
		#endregion  // Constructors
		
		#region Properties
		
		// PROPERTY DOCUMENTATION
		///<summary>
		///<para>Primary entity key property for entity tblSMSecurityPermissionGroupControl.</para>
		///<para>Maps to column intSecurityPermissionGroupControlID in table tblSMSecurityPermissionGroupControl.</para>
		///</summary>
		
		[Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityPermissionGroupControl_intSecurityPermissionGroupControlID")]
		[Bindable(true, BindingDirection.TwoWay)]
		[Display(Name="intSecurityPermissionGroupControlID", AutoGenerateField=true)]
		[DataMember]
		[Editable(true)]
		[Column("intSecurityPermissionGroupControlID")]
		public int intSecurityPermissionGroupControlID { get; set; }
		
		// PROPERTY DOCUMENTATION
		///<summary>
		///<para>Entity property for property intSecurityPermissionGroupID.</para>
		///<para>Maps to column intSecurityPermissionGroupID in table tblSMSecurityPermissionGroupControl.</para>
		///</summary>
		
		[DataMember]
		[Bindable(false)]
		[Display(Name="intSecurityPermissionGroupID", AutoGenerateField=false)]
		[Column("intSecurityPermissionGroupID"), ForeignKey("tblSMSecurityPermissionGroup")]
		[Editable(true)]
		public Nullable<int> intSecurityPermissionGroupID { get; set; }
		
		// PROPERTY DOCUMENTATION
		///<summary>
		///<para>Entity property for property intControlID.</para>
		///<para>Maps to column intControlID in table tblSMSecurityPermissionGroupControl.</para>
		///</summary>
		
		[DataMember]
		[Bindable(true, BindingDirection.TwoWay)]
		[Display(Name="intControlID", AutoGenerateField=true)]
		[Column("intControlID")]
		[Editable(true)]
		public Nullable<int> intControlID { get; set; }
		
		// PROPERTY DOCUMENTATION
		///<summary>
		///<para>Entity property for property strPermission.</para>
		///<para>Maps to column strPermission in table tblSMSecurityPermissionGroupControl.</para>
		///</summary>
		
		[DataMember]
		[Display(Name="strPermission", AutoGenerateField=true)]
		[Column("strPermission")]
		[Editable(true)]
		[StringLengthVerifier(IsRequired = false, ErrorMessageResourceName="tblSMSecurityPermissionGroupControl_strPermission", MaxValue = 50)]
		[Bindable(true, BindingDirection.TwoWay)]
		public string strPermission { get; set; }
		
		// PROPERTY DOCUMENTATION
		///<summary>
		///<para>Entity property for property tblSMSecurityPermissionGroup.</para>
		///<para>Inverse entity property for infered foreign key relationship for FK_tblSMSecurityPermissionGroupControl_tblSMSecurityPermissionGroup </para>
		///</summary>
		
		[InversePropertyAttribute("tblSMSecurityPermissionGroupControls")]
		[DataMember]
		[Bindable(false)]
		[Display(Name="tblSMSecurityPermissionGroup", AutoGenerateField=false)]
		public tblSMSecurityPermissionGroup tblSMSecurityPermissionGroup { get; set; }
		
		#endregion  // Properties

		#region Metadata and Initialization

		#region EntityPropertyNames Class

		/// <summary>
		/// Empty nested class; it adds no property-name constants. Code that needs the mapped names
		/// has to write them as literal strings, and those must match the property and column names
		/// above.
		/// </summary>
		public class EntityPropertyNames
		{
		}

		#endregion  // EntityPropertyNames Class

		#endregion  // Metadata and Initialization
	}
}
