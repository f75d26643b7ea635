namespace braneTra.Model
{
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Runtime.Serialization;
	using IdeaBlade.Aop;
	using IdeaBlade.EntityModel;
	using IdeaBlade.Validation;
	
	using braneTra.BaseModel;
	
	/// <summary>
	/// Encapsulates a business entity.
	/// </summary>
	[ProvideEntityAspect]
	[TableAttribute("tblSMSecurityControlList", Schema = "dbo")]
	public class tblSMSecurityControlList : braneTraEntity
	{
		#region Primitive Properties

		/// <summary>
        /// The backing store for the intSecurityControlListID property.
        /// </summary>
        private int _intSecurityControlListID;
		
		/// <summary>
        /// The backing store for the intSecurityFormListID property.
        /// </summary>
        private int _intSecurityFormListID;
		
		/// <summary>
        /// The backing store for the strControlType property.
        /// </summary>
        private string _strControlType;
		
		/// <summary>
        /// The backing store for the strControlName property.
        /// </summary>
        private string _strControlName;
		
		/// <summary>
        /// The backing store for the strDisplayName property.
        /// </summary>
        private string _strDisplayName;
		

		/// <summary>
        /// Gets or sets the intSecurityControlListID value.
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityControlList_intSecurityControlListID")]
        [EditableAttribute(true)]
		[DataMember]
		[Key]
        [Display(Name="intSecurityControlListID", AutoGenerateField=true)]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("intSecurityControlListID")]
		
        public int intSecurityControlListID
        {
            get { return this._intSecurityControlListID; }
            // The guard skips the write when the value is unchanged, so setting the same key twice
            // leaves the entity as it was. The key is an identity column, so the database supplies
            // its value when a new row is saved.
            set { if (value != this._intSecurityControlListID) { this._intSecurityControlListID = value; }}
        }
        
		/// <summary>
        /// Gets or sets the intSecurityFormListID value.
        /// </summary>
        [Bindable(false)]
        [RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityControlList_intSecurityFormListID")]
        [EditableAttribute(true)]
		[DataMember]
        [Display(Name="intSecurityFormListID", AutoGenerateField=false)]
		[ForeignKey("tblSMSecurityFormList")]
        [Column("intSecurityFormListID")]
		
        public int intSecurityFormListID
        {
            get { return this._intSecurityFormListID; }
            // This foreign key and the tblSMSecurityFormList reference below describe the same
            // link to the owning form. Changing one without the other can leave them naming
            // different forms until they are brought back in step.
            set { if (value != this._intSecurityFormListID) { this._intSecurityFormListID = value; }}
        }
        
		/// <summary>
        /// Gets or sets the strControlType value.
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [StringLengthVerifier(MaxValue=50, IsRequired=true, ErrorMessageResourceName="tblSMSecurityControlList_strControlType")]
        [EditableAttribute(true)]
		[DataMember]
        [Display(Name="strControlType", AutoGenerateField=true)]
        [Column("strControlType")]
		
        public string strControlType
        {
            get { return this._strControlType; }
            // String != compares contents, not references, so assigning an equal string is
            // skipped. This value is required and is held to at most 50 characters by the verifier
            // above. The setter itself enforces neither rule, so a longer or null value is only
            // caught when the entity is validated.
            set { if (value != this._strControlType) { this._strControlType = value; }}
        }
        
		/// <summary>
        /// Gets or sets the strControlName value.
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [StringLengthVerifier(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMSecurityControlList_strControlName")]
        [EditableAttribute(true)]
		[DataMember]
        [Display(Name="strControlName", AutoGenerateField=true)]
        [Column("strControlName")]
		
        public string strControlName
        {
            get { return this._strControlName; }
            // Optional, so null is accepted; when present it is limited to 50 characters by the
            // verifier, not by this setter.
            set { if (value != this._strControlName) { this._strControlName = value; }}
        }
        
		/// <summary>
        /// Gets or sets the strDisplayName value.
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [StringLengthVerifier(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMSecurityControlList_strDisplayName")]
        [EditableAttribute(true)]
		[DataMember]
        [Display(Name="strDisplayName", AutoGenerateField=true)]
        [Column("strDisplayName")]
		
        public string strDisplayName
        {
            get { return this._strDisplayName; }
            // Optional, with the same 50-character verifier limit as strControlName; the setter
            // stores whatever it is given.
            set { if (value != this._strDisplayName) { this._strDisplayName = value; }}
        }
        
		#endregion
		#region Derived Properties

		#endregion

		#region Reference Properties

		    
		// member variable for the related entity
		private tblSMSecurityFormList _tblSMSecurityFormList;

		/// <summary>
		/// Gets or sets the tblSMSecurityFormList value.
		/// </summary>
		[InverseProperty("tblSMSecurityControlLists")]
		[Display(Name="tblSMSecurityFormList", AutoGenerateField=false)]
		[DataMember]
		[Bindable(false)]
		public tblSMSecurityFormList tblSMSecurityFormList
		{
			get { return this._tblSMSecurityFormList;  }
			set
			{
				// The write is skipped when the incoming value is the same as the one already
				// held, so reassigning the current form leaves the field untouched. Assigning null
				// clears the link, while intSecurityFormListID keeps whatever value it already
				// had.
				if (value != this._tblSMSecurityFormList)
				{
					this._tblSMSecurityFormList = value;

				}
			}
		}

		#endregion

		#region Collection Properties
		    
		/// <summary>
		/// Gets or sets the tblSMSecurityUserControls collection.
		/// </summary>
		[InverseProperty("tblSMSecurityControlList")]
		[Display(Name="tblSMSecurityUserControls", AutoGenerateField=false)]
		[DataMember]
		[Bindable(false)]
		public RelatedEntityList<tblSMSecurityUserControl> tblSMSecurityUserControls { get; set; }

		    
		/// <summary>
		/// Gets or sets the tblSMSecurityUserDefaults collection.
		/// </summary>
		[InverseProperty("tblSMSecurityControlList")]
		[Display(Name="tblSMSecurityUserDefaults", AutoGenerateField=false)]
		[DataMember]
		[Bindable(false)]
		public RelatedEntityList<tblSMSecurityUserDefault> tblSMSecurityUserDefaults { get; set; }

		    
		/// <summary>
		/// Gets or sets the tblSMSecurityUserRequireds collection.
		/// </summary>
		[InverseProperty("tblSMSecurityControlList")]
		[Display(Name="tblSMSecurityUserRequireds", AutoGenerateField=false)]
		[DataMember]
		[Bindable(false)]
		public RelatedEntityList<tblSMSecurityUserRequired> tblSMSecurityUserRequireds { get; set; }

		#endregion

		#region Complex Properties
		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public tblSMSecurityControlList()
		{
		}
				
		#endregion
		#region Public Methods
		#endregion

        /// <summary>
        /// Holds no members, so it offers no property names to callers.
        /// </summary>
        public class EntityPropertyNames
        {
			public EntityPropertyNames() { }
		}
	}

}
