#region Imports

using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using System.Transactions;
using IdeaBlade.Core;
using IdeaBlade.EntityModel;
using IdeaBlade.Validation;

using System.Data.Objects;
using System.Data.Objects.DataClasses;

using PostSharp.Extensibility;
using PostSharp.Aspects;

#endregion

namespace braneTra.Model {
    /// <summary>
    /// tblSMSecurityUser
    /// </summary>
    [Table("tblSMSecurityUser", Schema = "dbo")]
    public class tblSMSecurityUser : braneTra.BaseModel.braneTraEntity {
        #region Scalar Properties

        /// <summary>
        /// Gets or sets the intUserID
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [System.ComponentModel.DataAnnotations.Key]
        [RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityUser_intUserID")]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="intUserID", AutoGenerateField = true)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("intUserID")]
        public int intUserID { get; set; }

        /// <summary>
        /// Gets or sets the strUserID
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [StringLengthVerifier(MaxValue = 25, IsRequired = true, ErrorMessageResourceName="tblSMSecurityUser_strUserID")]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="strUserID", AutoGenerateField = true)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("strUserID")]
        public string strUserID { get; set; }

        /// <summary>
        /// Gets or sets the strPassword
        /// </summary>
        [Bindable(false)]
        [StringLengthVerifier(MaxValue = 50, IsRequired = false, ErrorMessageResourceName="tblSMSecurityUser_strPassword")]
        [IgnoreDataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="strPassword", AutoGenerateField = false)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("strPassword")]
        public string strPassword { get; set; }

        /// <summary>
        /// Gets or sets the strOverridePassword
        /// </summary>
        [Bindable(false)]
        [StringLengthVerifier(MaxValue = 15, IsRequired = false, ErrorMessageResourceName="tblSMSecurityUser_strOverridePassword")]
        [IgnoreDataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="strOverridePassword", AutoGenerateField = false)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("strOverridePassword")]
        public string strOverridePassword { get; set; }

        /// <summary>
        /// Gets or sets the intSecurityUserGroupID
        /// </summary>
        [Bindable(false)]
        [RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityUser_intSecurityUserGroupID")]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="intSecurityUserGroupID", AutoGenerateField = false)]
        [ForeignKey("tblSMSecurityUserGroup")]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("intSecurityUserGroupID")]
        public int intSecurityUserGroupID { get; set; }

        /// <summary>
        /// Gets or sets the intSecurityMenuUserID
        /// </summary>
        [Bindable(false)]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="intSecurityMenuUserID", AutoGenerateField = false)]
        [ForeignKey("tblSMSecurityMenuUser")]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("intSecurityMenuUserID")]
        public int? intSecurityMenuUserID { get; set; }

        /// <summary>
        /// Gets or sets the strEmail
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [StringLengthVerifier(MaxValue = 100, IsRequired = false, ErrorMessageResourceName="tblSMSecurityUser_strEmail")]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="strEmail", AutoGenerateField = true)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("strEmail")]
        public string strEmail { get; set; }

        /// <summary>
        /// Gets or sets the strManagerName
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [StringLengthVerifier(MaxValue = 150, IsRequired = false, ErrorMessageResourceName="tblSMSecurityUser_strManagerName")]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="strManagerName", AutoGenerateField = true)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("strManagerName")]
        public string strManagerName { get; set; }

        /// <summary>
        /// Gets or sets the strAssistantName
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [StringLengthVerifier(MaxValue = 150, IsRequired = false, ErrorMessageResourceName="tblSMSecurityUser_strAssistantName")]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="strAssistantName", AutoGenerateField = true)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("strAssistantName")]
        public string strAssistantName { get; set; }

        /// <summary>
        /// Gets or sets the strOffice
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [StringLengthVerifier(MaxValue = 150, IsRequired = false, ErrorMessageResourceName="tblSMSecurityUser_strOffice")]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="strOffice", AutoGenerateField = true)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("strOffice")]
        public string strOffice { get; set; }

        /// <summary>
        /// Gets or sets the strDepartment
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [StringLengthVerifier(MaxValue = 150, IsRequired = false, ErrorMessageResourceName="tblSMSecurityUser_strDepartment")]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="strDepartment", AutoGenerateField = true)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("strDepartment")]
        public string strDepartment { get; set; }

        /// <summary>
        /// Gets or sets the ysnMustChange
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="ysnMustChange", AutoGenerateField = true)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("ysnMustChange")]
        public bool? ysnMustChange { get; set; }

        /// <summary>
        /// Gets or sets the ysnCantChange
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="ysnCantChange", AutoGenerateField = true)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("ysnCantChange")]
        public bool? ysnCantChange { get; set; }

        /// <summary>
        /// Gets or sets the ysnDisabled
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="ysnDisabled", AutoGenerateField = true)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("ysnDisabled")]
        public bool? ysnDisabled { get; set; }

        /// <summary>
        /// Gets or sets the ysnRememberUserName
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="ysnRememberUserName", AutoGenerateField = true)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("ysnRememberUserName")]
        public bool? ysnRememberUserName { get; set; }

        /// <summary>
        /// Gets or sets the strGlobalLogin
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [StringLengthVerifier(MaxValue = 100, IsRequired = false, ErrorMessageResourceName="tblSMSecurityUser_strGlobalLogin")]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="strGlobalLogin", AutoGenerateField = true)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [Column("strGlobalLogin")]
        public string strGlobalLogin { get; set; }

        #endregion

        #region Property Length Constants
        /// <summary>
        /// Nested type declared inside the entity; as written it holds no constants, fields or
        /// properties, so it adds no mapped column and no validation rule to tblSMSecurityUser.
        /// </summary>
        public class EntityPropertyNames {
        	/// <summary>
        	/// Explicit public parameterless constructor with an empty body, so an instance can be
        	/// created as new tblSMSecurityUser.EntityPropertyNames() without any setup.
        	/// </summary>
        	public EntityPropertyNames() {}
        }
        #endregion
        #region Navigation Properties

        /// <summary>
        /// Gets or sets the tblSMPreferencesUser collection
        /// </summary>
        [Bindable(false)]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="tblSMPreferencesUsers", AutoGenerateField = false)]
        [InverseProperty("tblSMSecurityUser")]
        public RelatedEntityList<tblSMPreferencesUser> tblSMPreferencesUsers { get; set; }

        /// <summary>
        /// Gets or sets the tblSMSecurityMenuUser instance
        /// </summary>
        [Bindable(false)]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="tblSMSecurityMenuUser", AutoGenerateField = false)]
        [InverseProperty("tblSMSecurityUsers")]
        public tblSMSecurityMenuUser tblSMSecurityMenuUser { get; set; }

        /// <summary>
        /// Gets or sets the tblSMSecurityUserGroup instance
        /// </summary>
        [Bindable(false)]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="tblSMSecurityUserGroup", AutoGenerateField = false)]
        [InverseProperty("tblSMSecurityUsers")]
        public tblSMSecurityUserGroup tblSMSecurityUserGroup { get; set; }

        /// <summary>
        /// Gets or sets the tblSMSecurityUserDefault collection
        /// </summary>
        [Bindable(false)]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="tblSMSecurityUserDefaults", AutoGenerateField = false)]
        [InverseProperty("tblSMSecurityUser")]
        public RelatedEntityList<tblSMSecurityUserDefault> tblSMSecurityUserDefaults { get; set; }

        /// <summary>
        /// Gets or sets the tblSMSecurityUserRequired collection
        /// </summary>
        [Bindable(false)]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="tblSMSecurityUserRequireds", AutoGenerateField = false)]
        [InverseProperty("tblSMSecurityUser")]
        public RelatedEntityList<tblSMSecurityUserRequired> tblSMSecurityUserRequireds { get; set; }

        /// <summary>
        /// Gets or sets the tblSMSecurityUserControl collection
        /// </summary>
        [Bindable(false)]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="tblSMSecurityUserControls", AutoGenerateField = false)]
        [InverseProperty("tblSMSecurityUser")]
        public RelatedEntityList<tblSMSecurityUserControl> tblSMSecurityUserControls { get; set; }

        /// <summary>
        /// Gets or sets the tblSMSecurityUserForm collection
        /// </summary>
        [Bindable(false)]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="tblSMSecurityUserForms", AutoGenerateField = false)]
        [InverseProperty("tblSMSecurityUser")]
        public RelatedEntityList<tblSMSecurityUserForm> tblSMSecurityUserForms { get; set; }

        /// <summary>
        /// Gets or sets the tblSMSecurityUserMenu collection
        /// </summary>
        [Bindable(false)]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name="tblSMSecurityUserMenus", AutoGenerateField = false)]
        [InverseProperty("tblSMSecurityUser")]
        public RelatedEntityList<tblSMSecurityUserMenu> tblSMSecurityUserMenus { get; set; }

        #endregion
    }
}
