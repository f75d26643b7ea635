/*
 * Maps one row of dbo.tblSMSecurityPolicy to an entity object, with a property for each column
 * plus a reference to the row's policy group. Each property is a plain get/set over a private
 * field with no logic of its own, so the rules live in the attributes. IdeaBlade verifiers enforce
 * required values and maximum string lengths, and the data-annotation attributes drive column
 * mapping, the identity key and UI binding. The group link appears twice: as the
 * intSecurityPolicyGroupID column and as the tblSMSecurityPolicyGroup reference, which the
 * ForeignKey and InverseProperty attributes pair for the mapping layer.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using System.ComponentModel;
using braneTra.BaseModel;

namespace braneTra.Model
{
    [Table("tblSMSecurityPolicy", Schema = "dbo")]
    public class tblSMSecurityPolicy : braneTraEntity
    {
        /// <summary>
        /// Backing fields, one per property; their names differ from the properties and columns, so
        /// mapping and serialization go by the property names, not these.
        /// </summary>
        private int intSecurityPolicyId;
        private string strPolicyGroup2;
        private string strPolicy2;
        private string strValueType2;
        private string strValue2;
        private string strDisplayValue2;
        private string strDescription2;
        private int intSecurityPolicyGroupId;
        /// <summary>
        /// Holds the loaded group object independently of intSecurityPolicyGroupId; neither setter
        /// updates the other field.
        /// </summary>
        private tblSMSecurityPolicyGroup tblSMSecurityPolicyGroup2;

        public tblSMSecurityPolicy() 
        { 
        }

        public class EntityPropertyNames
        {
        }

        /// <summary>
        /// Key column filled by the database on insert because of the Identity option, so a value
        /// set on a new instance is not what ends up stored.
        /// </summary>
        [DataMember]
        [Bindable(BindableSupport.Yes, BindingDirection.TwoWay)]
        [Display(Name = "intSecurityPolicyID", AutoGenerateField = true)]
        [Key]
        [Column("intSecurityPolicyID")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Editable(true)]
        [IdeaBlade.Validation.RequiredValueVerifier(ErrorMessageResourceName = "tblSMSecurityPolicy_intSecurityPolicyID")]
        public int intSecurityPolicyID 
        {
            get
            {
                return this.intSecurityPolicyId;
            }

            set
            {
                this.intSecurityPolicyId = value;
            }
        }

        [DataMember]
        [Bindable(BindableSupport.Yes, BindingDirection.TwoWay)]
        [Display(Name = "strPolicyGroup", AutoGenerateField = true)]
        [Column("strPolicyGroup")]
        [Editable(true)]
        [IdeaBlade.Validation.StringLengthVerifier(MaxValue = 50, IsRequired = true, ErrorMessageResourceName = "tblSMSecurityPolicy_strPolicyGroup")]
        public string strPolicyGroup 
        {
            get
            {
                return this.strPolicyGroup2;
            }

            set
            {
                this.strPolicyGroup2 = value;
            }
        }

        [DataMember]
        [Bindable(BindableSupport.Yes, BindingDirection.TwoWay)]
        [Display(Name = "strPolicy", AutoGenerateField = true)]
        [Column("strPolicy")]
        [Editable(true)]
        [IdeaBlade.Validation.StringLengthVerifier(MaxValue = 100, IsRequired = true, ErrorMessageResourceName = "tblSMSecurityPolicy_strPolicy")]
        public string strPolicy 
        {
            get
            {
                return this.strPolicy2;
            }

            set
            {
                this.strPolicy2 = value;
            }
        }

        [DataMember]
        [Bindable(BindableSupport.Yes, BindingDirection.TwoWay)]
        [Display(Name = "strValueType", AutoGenerateField = true)]
        [Column("strValueType")]
        [Editable(true)]
        [IdeaBlade.Validation.StringLengthVerifier(MaxValue = 10, IsRequired = false, ErrorMessageResourceName = "tblSMSecurityPolicy_strValueType")]
        public string strValueType 
        {
            get
            {
                return this.strValueType2;
            }

            set
            {
                this.strValueType2 = value;
            }
        }

        [DataMember]
        [Bindable(BindableSupport.Yes, BindingDirection.TwoWay)]
        [Display(Name = "strValue", AutoGenerateField = true)]
        [Column("strValue")]
        [Editable(true)]
        [IdeaBlade.Validation.StringLengthVerifier(MaxValue = 10, IsRequired = true, ErrorMessageResourceName = "tblSMSecurityPolicy_strValue")]
        public string strValue 
        {
            get
            {
                return this.strValue2;
            }

            set
            {
                this.strValue2 = value;
            }
        }

        [DataMember]
        [Bindable(BindableSupport.Yes, BindingDirection.TwoWay)]
        [Display(Name = "strDisplayValue", AutoGenerateField = true)]
        [Column("strDisplayValue")]
        [Editable(true)]
        [IdeaBlade.Validation.StringLengthVerifier(MaxValue = 100, IsRequired = true, ErrorMessageResourceName = "tblSMSecurityPolicy_strDisplayValue")]
        public string strDisplayValue 
        {
            get
            {
                return this.strDisplayValue2;
            }

            set
            {
                this.strDisplayValue2 = value;
            }
        }

        [DataMember]
        [Bindable(BindableSupport.Yes, BindingDirection.TwoWay)]
        [Display(Name = "strDescription", AutoGenerateField = true)]
        [Column("strDescription")]
        [Editable(true)]
        [IdeaBlade.Validation.StringLengthVerifier(MaxValue = 4000, IsRequired = true, ErrorMessageResourceName = "tblSMSecurityPolicy_strDescription")]
        public string strDescription 
        {
            get
            {
                return this.strDescription2;
            }

            set
            {
                this.strDescription2 = value;
            }
        }

        /// <summary>
        /// Foreign key to the policy group; Bindable(No) and AutoGenerateField = false keep it out
        /// of generated forms, so it has to be set in code.
        /// </summary>
        [DataMember]
        [Bindable(BindableSupport.No)]
        [Display(Name = "intSecurityPolicyGroupID", AutoGenerateField = false)]
        [Column("intSecurityPolicyGroupID")]
        [Editable(true)]
        [IdeaBlade.Validation.RequiredValueVerifier(ErrorMessageResourceName = "tblSMSecurityPolicy_intSecurityPolicyGroupID")]
        [ForeignKey("tblSMSecurityPolicyGroup")]
        public int intSecurityPolicyGroupID 
        {
            get
            {
                return this.intSecurityPolicyGroupId;
            }

            set
            {
                this.intSecurityPolicyGroupId = value;
            }
        }

        [DataMember]
        [Bindable(BindableSupport.No)]
        [Display(Name = "tblSMSecurityPolicyGroup", AutoGenerateField = false)]
        [InverseProperty("tblSMSecurityPolicies")]
        public tblSMSecurityPolicyGroup tblSMSecurityPolicyGroup 
        {
            get
            {
                return this.tblSMSecurityPolicyGroup2;
            }

            // Assigning a group here leaves intSecurityPolicyGroupID unchanged; any syncing of the
            // two is left to the mapping layer.
            set
            {
                this.tblSMSecurityPolicyGroup2 = value;
            }
        }
    }
}
