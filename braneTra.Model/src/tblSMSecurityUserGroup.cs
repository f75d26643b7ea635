/*
 * Maps the dbo.tblSMSecurityUserGroup table to an IdeaBlade entity with an identity key, a
 * required group name and an optional description. Four inverse collections link each group to its
 * users, controls, menus and forms. Data annotations and DevForce verifiers on the properties
 * drive column mapping, serialization, validation and two-way binding, while the aspect attribute
 * supplies entity behaviour to the plain auto-properties.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IdeaBlade.EntityModel;
using System.Runtime.Serialization;
using braneTra.BaseModel;
using IdeaBlade.Validation;

namespace braneTra.Model {
    /// <summary>
    /// Implements Entity tblSMSecurityUserGroup
    /// </summary>
	[Table("tblSMSecurityUserGroup", Schema = "dbo")]
	
	[IdeaBlade.Aop.ProvideEntityAspect]
	public partial class tblSMSecurityUserGroup : braneTraEntity {
		#region Properties

			
		/// <summary>
		/// Primary key: with the Identity option the database supplies the value when the row is
		/// inserted, and the required-value verifier still checks that a value is present.
		/// </summary>
		[Key]

		[DataMember]
		[ColumnAttribute("intSecurityUserGroupID")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[EditableAttribute(true)]
		[RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityUserGroup_intSecurityUserGroupID")]
		[Display(Name = "intSecurityUserGroupID", AutoGenerateField = true)]
		[Bindable(true, BindingDirection.TwoWay)]
		public int intSecurityUserGroupID { get; set; }


			
		/// <summary>
		/// The group name is required and capped at 100 characters, so a null name or a
		/// 101-character name fails validation before it is saved.
		/// </summary>
		[DataMember]
		[ColumnAttribute("strUserGroup")]
		[EditableAttribute(true)]
		[StringLengthVerifier(IsRequired=true,MaxValue=100,ErrorMessageResourceName="tblSMSecurityUserGroup_strUserGroup")]
		[Display(Name = "strUserGroup", AutoGenerateField = true)]
		[Bindable(true, BindingDirection.TwoWay)]
		public string strUserGroup { get; set; }


		/// <summary>
		/// The description may be null, but it is capped at 1000 characters, so 1001 characters
		/// fail the length verifier.
		/// </summary>
		[DataMember]
		[ColumnAttribute("strDescription")]
		[EditableAttribute(true)]
		[StringLengthVerifier(IsRequired=false,MaxValue=1000,ErrorMessageResourceName="tblSMSecurityUserGroup_strDescription")]
		[Display(Name = "strDescription", AutoGenerateField = true)]
		[Bindable(true, BindingDirection.TwoWay)]
		public string strDescription { get; set; }

#region Relations
        /// <summary>
        /// Gets the tblSMSecurityUsers associated with this tblSMSecurityUserGroup.
        /// </summary>
		[DataMember]
		[InversePropertyAttribute("tblSMSecurityUserGroup")]
		[Display(Name = "tblSMSecurityUsers", AutoGenerateField = false)]
		[Bindable(false)]
		public RelatedEntityList < tblSMSecurityUser > tblSMSecurityUsers { get; set; }

        /// <summary>
        /// Gets the tblSMSecurityUserGroupControls associated with this tblSMSecurityUserGroup.
        /// </summary>
		[DataMember]
		[InversePropertyAttribute("tblSMSecurityUserGroup")]
		[Display(Name = "tblSMSecurityUserGroupControls", AutoGenerateField = false)]
		[Bindable(false)]
		public RelatedEntityList < tblSMSecurityUserGroupControl > tblSMSecurityUserGroupControls { get; set; }

        /// <summary>
        /// Gets the tblSMSecurityUserGroupMenus associated with this tblSMSecurityUserGroup.
        /// </summary>
		[DataMember]
		[InversePropertyAttribute("tblSMSecurityUserGroup")]
		[Display(Name = "tblSMSecurityUserGroupMenus", AutoGenerateField = false)]
		[Bindable(false)]
		public RelatedEntityList < tblSMSecurityUserGroupMenu > tblSMSecurityUserGroupMenus { get; set; }

        /// <summary>
        /// Gets the tblSMSecurityUserGroupForms associated with this tblSMSecurityUserGroup.
        /// </summary>
		[DataMember]
		[InversePropertyAttribute("tblSMSecurityUserGroup")]
		[Display(Name = "tblSMSecurityUserGroupForms", AutoGenerateField = false)]
		[Bindable(false)]
		public RelatedEntityList < tblSMSecurityUserGroupForm > tblSMSecurityUserGroupForms { get; set; }




#endregion


	        #region EntityPropertyNames    
        /// <summary>
        /// This nested class declares no members, so it offers no property-name constants.
        /// </summary>
        public class EntityPropertyNames
        {
	    
        }

        #endregion

		/// <summary>
		/// The empty public parameterless constructor lets the framework create instances when it
		/// materializes query rows and deserializes data-member payloads.
		/// </summary>
		public tblSMSecurityUserGroup() {
			
		}
		#endregion
	}
}
