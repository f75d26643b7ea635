/*
 * Maps one row of dbo.tblSMSecurityPermissionGroup to an entity for the IdeaBlade entity model,
 * using attributes for table, column, key and validation mapping. It holds an identity key, a name
 * and a description, each capped at 50 characters. It also holds three collections of child rows
 * (controls, forms and menus), each paired with its child's back-reference. The accessors only
 * read and write private fields, so the length and required checks are declared by attributes
 * rather than run in the setters.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using IdeaBlade.Aop;
using IdeaBlade.EntityModel;
using IdeaBlade.Validation;
using braneTra.BaseModel;


namespace braneTra.Model 
{    
    // Custom entity-level attributes
    [Table("tblSMSecurityPermissionGroup", Schema = "dbo")]
        public class tblSMSecurityPermissionGroup : braneTraEntity
        {
    
        #region Field Members
            
        /// <summary>
        /// Until the database assigns the identity on insert, this keeps the int default of 0.
        /// </summary>
        private int _intSecurityPermissionGroupID;
        private string _strPermissionGroup;
        private string _strDescription;
        /// <summary>
        /// These collection fields have no initializer in this class, so they hold only what is
        /// assigned through the setters.
        /// </summary>
        private RelatedEntityList<tblSMSecurityPermissionGroupControl> _tblSMSecurityPermissionGroupControls;
        private RelatedEntityList<tblSMSecurityPermissionGroupForm> _tblSMSecurityPermissionGroupForms;
        private RelatedEntityList<tblSMSecurityPermissionGroupMenu> _tblSMSecurityPermissionGroupMenus;

        #endregion

        #region Scalar Properties
        /// <summary>
        /// Key with DatabaseGeneratedOption.Identity makes the database supply this value.
        /// RequiredValueVerifier names the resource key for the message shown when the value is
        /// missing.
        /// </summary>
        [DataMember]
        [Display(Name="intSecurityPermissionGroupID", AutoGenerateField = true)]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Editable(true)]
        [Bindable(true, BindingDirection.TwoWay)]
        [RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityPermissionGroup_intSecurityPermissionGroupID")]
        [Column("intSecurityPermissionGroupID")]
        public int intSecurityPermissionGroupID 
        {
            get 
            {
                return _intSecurityPermissionGroupID;
            }
            set 
            {
                // The value is stored as given, with no check or change notification in this
                // setter.
                _intSecurityPermissionGroupID = value;
            } 
        }

        /// <summary>
        /// IsRequired = false lets the value be null or empty. A value longer than 50 characters
        /// fails the StringLengthVerifier, which reports the named resource message.
        /// </summary>
        [DataMember]
        [Display(Name="strPermissionGroup", AutoGenerateField = true)]
        [StringLengthVerifier(MaxValue=50, IsRequired = false, ErrorMessageResourceName="tblSMSecurityPermissionGroup_strPermissionGroup")]
        [Editable(true)]
        [Bindable(true, BindingDirection.TwoWay)]
        [Column("strPermissionGroup")]
        public string strPermissionGroup 
        {
            get 
            {
                return _strPermissionGroup;
            }
            set 
            {
                _strPermissionGroup = value;
            } 
        }

        /// <summary>
        /// The description follows the same rule as the name: it is optional and fails verification
        /// above 50 characters.
        /// </summary>
        [DataMember]
        [Display(Name="strDescription", AutoGenerateField = true)]
        [StringLengthVerifier(MaxValue=50, IsRequired = false, ErrorMessageResourceName="tblSMSecurityPermissionGroup_strDescription")]
        [Editable(true)]
        [Bindable(true, BindingDirection.TwoWay)]
        [Column("strDescription")]
        public string strDescription 
        {
            get 
            {
                return _strDescription;
            }
            set 
            {
                _strDescription = value;
            } 
        }
        #endregion 

        #region Navigation Properties
        /// <summary>
        /// InverseProperty pairs this collection with each child's tblSMSecurityPermissionGroup
        /// navigation, so both sides describe one relationship. AutoGenerateField = false and
        /// Bindable(false) keep the collection out of generated fields and binding.
        /// </summary>
        [DataMember]
        [Display(Name="tblSMSecurityPermissionGroupControls", AutoGenerateField = false)]
        [InverseProperty("tblSMSecurityPermissionGroup")]
        [Bindable(false)]
        public RelatedEntityList<tblSMSecurityPermissionGroupControl> tblSMSecurityPermissionGroupControls
        {
            get
            {
                return _tblSMSecurityPermissionGroupControls;
            }
            set
            {
                _tblSMSecurityPermissionGroupControls = value;
            }
        }

        /// <summary>
        /// Forms use the same inverse pairing and binding exclusion as the controls collection.
        /// </summary>
        [DataMember]
        [Display(Name="tblSMSecurityPermissionGroupForms", AutoGenerateField = false)]
        [InverseProperty("tblSMSecurityPermissionGroup")]
        [Bindable(false)]
        public RelatedEntityList<tblSMSecurityPermissionGroupForm> tblSMSecurityPermissionGroupForms
        {
            get
            {
                return _tblSMSecurityPermissionGroupForms;
            }
            set
            {
                _tblSMSecurityPermissionGroupForms = value;
            }
        }

        /// <summary>
        /// Menus use the same inverse pairing and binding exclusion as the controls collection.
        /// </summary>
        [DataMember]
        [Display(Name="tblSMSecurityPermissionGroupMenus", AutoGenerateField = false)]
        [InverseProperty("tblSMSecurityPermissionGroup")]
        [Bindable(false)]
        public RelatedEntityList<tblSMSecurityPermissionGroupMenu> tblSMSecurityPermissionGroupMenus
        {
            get
            {
                return _tblSMSecurityPermissionGroupMenus;
            }
            set
            {
                _tblSMSecurityPermissionGroupMenus = value;
            }
        }
        #endregion

        #region EntityPropertyNames Nested Class

        public class EntityPropertyNames
        {
        }
        #endregion
    
    }
}
