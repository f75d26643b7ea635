/*
 * Maps dbo.tblSMSecurityPolicyGroup to an entity that names a group and owns a collection of
 * tblSMSecurityPolicy rows. Each of those rows points back to the group through its
 * tblSMSecurityPolicyGroup reference. The database assigns the key, and validation attributes
 * check the name and description against length limits.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using IdeaBlade.EntityModel;
using IdeaBlade.Validation;
using braneTra.BaseModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using PostSharp.Extensibility;




 

namespace braneTra.Model
{
    [Table("tblSMSecurityPolicyGroup", Schema = "dbo")]
    public class tblSMSecurityPolicyGroup : braneTraEntity
    {
        
        
        #region Primitive Properties

        
        /// <summary>
        /// This is an identity column, so a new group has no meaningful value here until the
        /// database assigns one on insert. Unlike the locked-field key, it is shown in generated
        /// fields and bound two-way.
        /// </summary>
        [Key]
        [Column("intSecurityPolicyGroupID")]
        [System.ComponentModel.DataAnnotations.Display(Name="intSecurityPolicyGroupID", AutoGenerateField = true)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [DataMember]
        [RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityPolicyGroup_intSecurityPolicyGroupID")]
        [Bindable(true, BindingDirection.TwoWay)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        public int intSecurityPolicyGroupID
        {
            get;
            set;
        }
        
        
        /// <summary>
        /// Required and limited to 100 characters, so a null or over-long name fails the verifier,
        /// which takes its message from the named resource.
        /// </summary>
        [Column("strPolicyGroupName")]
        [System.ComponentModel.DataAnnotations.Display(Name="strPolicyGroupName", AutoGenerateField = true)]
        [DataMember]
        [StringLengthVerifier(IsRequired = true, MaxValue = 100, ErrorMessageResourceName="tblSMSecurityPolicyGroup_strPolicyGroupName")]
        [Bindable(true, BindingDirection.TwoWay)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        public string strPolicyGroupName
        {
            get;
            set;
        }
        

        
        /// <summary>
        /// Has the same 100-character limit as the name, but may be left null.
        /// </summary>
        [Column("strPolicyGroupDescription")]
        [System.ComponentModel.DataAnnotations.Display(Name="strPolicyGroupDescription", AutoGenerateField = true)]
        [DataMember]
        [StringLengthVerifier(IsRequired = false, MaxValue = 100, ErrorMessageResourceName="tblSMSecurityPolicyGroup_strPolicyGroupDescription")]
        [Bindable(true, BindingDirection.TwoWay)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        public string strPolicyGroupDescription
        {
            get;
            set;
        }
        
        #endregion
        #region Navigation Properties

        
		/// <summary>
		/// Each policy in this list refers back through its tblSMSecurityPolicyGroup property,
		/// which makes this group the one side of a one-to-many relation.
		/// </summary>
		[InverseProperty("tblSMSecurityPolicyGroup")]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name = "tblSMSecurityPolicies", AutoGenerateField = false)]
        [Bindable(false)]
        public RelatedEntityList<tblSMSecurityPolicy> tblSMSecurityPolicies
		{
			get;
			set;
		}

        
    
        #endregion

        #region Constructors
    
        public tblSMSecurityPolicyGroup()                  
        {                                                 
        }
		#endregion
        
        #region Entity Property Names

        public class EntityPropertyNames
        {
            public EntityPropertyNames()
            {
            }
        }

        #endregion
        #region Runtime Initialization
        /// <summary>
        /// Calls the base so aspects set up by braneTraEntity still initialize for this entity.
        /// </summary>
        protected override void InitializeAspects() {

            base.InitializeAspects();
        }
        #endregion
    }
  
}
