/*
 * Maps one row of dbo.tblSMSearchLockedField to an entity whose key is also its foreign key to
 * tblSMSearch, so each locked field shares its identity with a single search. A separate nullable
 * link can tie it to a tblSMSearchDetail, and one detail can hold many such rows. The attributes
 * drive mapping, serialization and validation, and the class adds no logic beyond passing aspect
 * setup to its base.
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
    [Table("tblSMSearchLockedField", Schema = "dbo")]
    public class tblSMSearchLockedField : braneTraEntity
    {
        
        
        #region Primitive Properties

        
        /// <summary>
        /// The database does not generate this value, so it must be set before saving. Because it
        /// also serves as the foreign key to tblSMSearch, it has to equal the key of the related
        /// search row.
        /// </summary>
        [Key]
        [Column("intSearchLockedFieldID")]
        [System.ComponentModel.DataAnnotations.Display(Name="intSearchLockedFieldID", AutoGenerateField = false)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [DataMember]
        [RequiredValueVerifier(ErrorMessageResourceName="tblSMSearchLockedField_intSearchLockedFieldID")]
        [Bindable(false)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [ForeignKey("tblSMSearch")]
        public int intSearchLockedFieldID
        {
            get;
            set;
        }
        
        
        /// <summary>
        /// Null leaves the row attached to no search detail; any other value must match an existing
        /// tblSMSearchDetail key.
        /// </summary>
        [Column("intSearchDetailID")]
        [System.ComponentModel.DataAnnotations.Display(Name="intSearchDetailID", AutoGenerateField = false)]
        [DataMember]
        [Bindable(false)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        [ForeignKey("tblSMSearchDetail")]
        public int? intSearchDetailID
        {
            get;
            set;
        }
        

        
        /// <summary>
        /// May be left null, but a value longer than 50 characters fails the length verifier, which
        /// takes its message from the named resource.
        /// </summary>
        [Column("strDescription")]
        [System.ComponentModel.DataAnnotations.Display(Name="strDescription", AutoGenerateField = true)]
        [DataMember]
        [StringLengthVerifier(IsRequired = false, MaxValue = 50, ErrorMessageResourceName="tblSMSearchLockedField_strDescription")]
        [Bindable(true, BindingDirection.TwoWay)]
        [System.ComponentModel.DataAnnotations.Editable(true)]
        public string strDescription
        {
            get;
            set;
        }
        
        #endregion
        #region Navigation Properties

        
		[InverseProperty("tblSMSearchLockedField")]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name = "tblSMSearch", AutoGenerateField = false)]
        [Bindable(false)]
        public tblSMSearch tblSMSearch
		{
			get;
			set;
		}

		/// <summary>
		/// Paired with the tblSMSearchLockedFields collection on tblSMSearchDetail, which makes
		/// this entity the many side of that relation.
		/// </summary>
		[InverseProperty("tblSMSearchLockedFields")]
        [DataMember]
        [System.ComponentModel.DataAnnotations.Display(Name = "tblSMSearchDetail", AutoGenerateField = false)]
        [Bindable(false)]
        public tblSMSearchDetail tblSMSearchDetail
		{
			get;
			set;
		}

        
    
        #endregion

        #region Constructors
    
        public tblSMSearchLockedField()                  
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
