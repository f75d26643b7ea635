/*
 * Maps one row of dbo.tblSMSecurityPermissionGroupMenu to an entity that ties a security
 * permission group to a menu ID and a permission string. Each column is a backing field behind a
 * property whose attributes set the key, column mapping, binding, display and validation. The
 * group navigation property is paired with the group's tblSMSecurityPermissionGroupMenus
 * collection through intSecurityPermissionGroupID.
 */
namespace braneTra.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    using IdeaBlade.Aop;
    using IdeaBlade.Validation;

    [Table("tblSMSecurityPermissionGroupMenu", Schema = "dbo")]
    public class tblSMSecurityPermissionGroupMenu : braneTra.BaseModel.braneTraEntity
    {
        public class EntityPropertyNames
        {
        }

        public tblSMSecurityPermissionGroupMenu()
        {
        }

        int _intSecurityPermissionGroupMenuID;
        /// <summary>
        /// The database generates this identity key on insert, and the required check takes its
        /// error text from the named resource.
        /// </summary>
        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMSecurityPermissionGroupMenu_intSecurityPermissionGroupMenuID")]
        [Key]
        [DataMember]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("intSecurityPermissionGroupMenuID")]
        [Bindable(true, BindingDirection.TwoWay )]
        [Editable(true)]
        [Display(Name = "intSecurityPermissionGroupMenuID", AutoGenerateField = true)]
        public int intSecurityPermissionGroupMenuID
        { 
            get { return _intSecurityPermissionGroupMenuID; }
            set
            {
                {
                    _intSecurityPermissionGroupMenuID = value;
                }
            }
        }

        int? _intSecurityPermissionGroupID;
        /// <summary>
        /// This is a nullable foreign key, so null leaves the row without a group. The ForeignKey
        /// attribute names the navigation property below, so both names must change together.
        /// Bindable(false) and AutoGenerateField = false keep it out of generated UI.
        /// </summary>
        [DataMember]
        [ForeignKey("tblSMSecurityPermissionGroup")]
        [Column("intSecurityPermissionGroupID")] 
        [Bindable(false)]
        [Editable(true)]
        [Display(Name = "intSecurityPermissionGroupID", AutoGenerateField = false)]
        public int? intSecurityPermissionGroupID
        { 
            get { return _intSecurityPermissionGroupID; }
            set
            {
                {
                    _intSecurityPermissionGroupID = value;
                }
            }
        }

        int? _intMenuID;
        /// <summary>
        /// Unlike the group ID, this has no ForeignKey attribute or navigation property here, so it
        /// maps as a plain nullable column.
        /// </summary>
        [DataMember]
        [Column("intMenuID")] 
        [Bindable(true, BindingDirection.TwoWay )]
        [Editable(true)]
        [Display(Name = "intMenuID", AutoGenerateField = true)]
        public int? intMenuID
        { 
            get { return _intMenuID; }
            set
            {
                {
                    _intMenuID = value;
                }
            }
        }

        string _strPermission;
        /// <summary>
        /// The verifier allows null and caps the length at 50 characters, because IsRequired is
        /// false.
        /// </summary>
        [DataMember]
        [StringLengthVerifier( IsRequired = false, MaxValue=50, ErrorMessageResourceName = "tblSMSecurityPermissionGroupMenu_strPermission")]
        [Column("strPermission")] 
        [Bindable(true, BindingDirection.TwoWay )]
        [Editable(true)]
        [Display(Name = "strPermission", AutoGenerateField = true)]
        public string strPermission
        { 
            get { return _strPermission; }
            set
            {
                {
                    _strPermission = value;
                }
            }
        }

        /// <summary>
        /// InverseProperty pairs this reference with the group's tblSMSecurityPermissionGroupMenus
        /// collection, so renaming either side breaks the relationship mapping.
        /// </summary>
        [DataMember]
        [InverseProperty("tblSMSecurityPermissionGroupMenus")] 
        [Bindable(false)]
        [Display(Name = "tblSMSecurityPermissionGroup", AutoGenerateField = false)]
        public tblSMSecurityPermissionGroup tblSMSecurityPermissionGroup
        { 
            get
            {
                return _tblSMSecurityPermissionGroup;
            }
            set { _tblSMSecurityPermissionGroup = value; }
        }
        tblSMSecurityPermissionGroup _tblSMSecurityPermissionGroup;
   }
}
