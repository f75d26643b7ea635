/*
 * Maps each row of the dbo table tblSMSecurityUserGroupControl to an entity derived from
 * braneTraEntity, pairing an optional security user group with an optional control number and a
 * permission string. The key column is an identity, so the database assigns it on insert. The
 * group link is held twice: the nullable intSecurityUserGroupID column, and the
 * tblSMSecurityUserGroup navigation property, which the InverseProperty attribute pairs with that
 * group's tblSMSecurityUserGroupControls collection. IdeaBlade verifiers check that the key has a
 * value and that strPermission is at most 50 characters, null being allowed. The nested
 * EntityPropertyNames class declares no members.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using IdeaBlade.Validation;

namespace braneTra.Model
{
    /// <summary>
    /// ForeignKeyAttribute on intSecurityUserGroupID names the navigation property, so the scalar
    /// ID and the loaded group object describe the same link. Because that ID is nullable, a row
    /// may belong to no group. intControlID carries no foreign key or navigation property, so it is
    /// stored and bound only as a plain number. strPermission's verifier sets IsRequired to false,
    /// so null passes, and a 50-character value passes while 51 characters fails.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Schema.TableAttribute("tblSMSecurityUserGroupControl", Schema="dbo")]
    public class tblSMSecurityUserGroupControl : braneTra.BaseModel.braneTraEntity
    {
        /// <summary>
        /// Gets or sets the intSecurityUserGroupControlID value.
        /// </summary>
        [EditableAttribute(true)]
        [DataMemberAttribute()]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [KeyAttribute()]
        [BindableAttribute(true, BindingDirection.TwoWay)]
        [ColumnAttribute("intSecurityUserGroupControlID")]
        [DisplayAttribute(Name="intSecurityUserGroupControlID", AutoGenerateField=true)]
        [RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityUserGroupControl_intSecurityUserGroupControlID")]
        public int intSecurityUserGroupControlID { get; set; }

        /// <summary>
        /// Provides field access metadata for the entity's properties.
        /// </summary>
        public class EntityPropertyNames
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            public EntityPropertyNames()
            {
            }
        }

        /// <summary>
        /// Gets or sets the intSecurityUserGroupID value.
        /// </summary>
        [EditableAttribute(true)]
        [ForeignKeyAttribute("tblSMSecurityUserGroup")]
        [DataMemberAttribute()]
        [BindableAttribute(false)]
        [ColumnAttribute("intSecurityUserGroupID")]
        [DisplayAttribute(Name="intSecurityUserGroupID", AutoGenerateField=false)]
        public int? intSecurityUserGroupID { get; set; }

        /// <summary>
        /// Gets or sets the intControlID value.
        /// </summary>
        [EditableAttribute(true)]
        [DataMemberAttribute()]
        [BindableAttribute(true, BindingDirection.TwoWay)]
        [ColumnAttribute("intControlID")]
        [DisplayAttribute(Name="intControlID", AutoGenerateField=true)]
        public int? intControlID { get; set; }

        /// <summary>
        /// Gets or sets the strPermission value.
        /// </summary>
        [EditableAttribute(true)]
        [DataMemberAttribute()]
        [BindableAttribute(true, BindingDirection.TwoWay)]
        [ColumnAttribute("strPermission")]
        [DisplayAttribute(Name="strPermission", AutoGenerateField=true)]
        [StringLengthVerifier(MaxValue = 50, IsRequired = false, ErrorMessageResourceName="tblSMSecurityUserGroupControl_strPermission")]
        public string strPermission { get; set; }

        #region Navigation Properties

        /// <summary>
        /// Gets or sets the tblSMSecurityUserGroup value.
        /// </summary>
        [InversePropertyAttribute("tblSMSecurityUserGroupControls")]
        [DataMemberAttribute()]
        [BindableAttribute(false)]
        [DisplayAttribute(Name="tblSMSecurityUserGroup", AutoGenerateField=false)]
        public tblSMSecurityUserGroup tblSMSecurityUserGroup { get; set; }

        #endregion
    }
}
