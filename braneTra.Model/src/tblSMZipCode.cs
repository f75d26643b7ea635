/*
 * Maps each row of the dbo.tblSMZipCode table to a braneTra entity. The row has an identity key, a
 * required zip code string, optional coordinates and a sort value, and three nullable foreign
 * keys. Each foreign key is paired with a navigation property to its state, city or country.
 * Attributes on each property set its column mapping, serialization, UI binding and validation.
 */
namespace braneTra.Model
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using IdeaBlade.Validation;
    using braneTra.BaseModel;


    
    /// <summary>
    /// A braneTra Entity Class tblSMZipCode that is tracked by the BraneTra Framework
    /// </summary>
    
    [Table("tblSMZipCode", Schema = "dbo")]
    public class tblSMZipCode : braneTraEntity 
    {
        #region Constructor
        
        /// <summary>
        /// Constructor for tblSMZipCode
        /// </summary>
        public tblSMZipCode()
            : base()
        {
        }
        #endregion

        /// <summary>
        /// Primary key. The database assigns it on insert because of the identity option, so a new
        /// entity's value is not final until it has been saved.
        /// </summary>
        [DataMember]
        [Bindable(true, BindingDirection.TwoWay)]
        [Display(Name = "intZipCodeID", AutoGenerateField = true)]
        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMZipCode_intZipCodeID")]
        [Key]
        [Editable(true)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("intZipCodeID")]
        public int intZipCodeID { get; set; }

        /// <summary>
        /// Required and limited to 12 characters by the verifier, so an empty value or a
        /// 13-character value fails validation. The error text is looked up under the named
        /// resource.
        /// </summary>
        [Column("strZipCode")]
        [StringLengthVerifier(MaxValue = 12, IsRequired = true, ErrorMessageResourceName = "tblSMZipCode_strZipCode")]
        [DataMember]
        [Display(Name = "strZipCode", AutoGenerateField = true)]
        [Editable(true)]
        [Bindable(true, BindingDirection.TwoWay)]
        public string strZipCode { get; set; }

        /// <summary>
        /// Holds the key of the tblSMState navigation property, and null means no state. Both it
        /// and that property are hidden from generated UI fields and binding.
        /// </summary>
        [Column("intStateID")]
        [DataMember]
        [Editable(true)]
        [Bindable(false)]
        [Display(Name = "intStateID", AutoGenerateField = false)]
        [ForeignKey("tblSMState")]
        public Nullable<int> intStateID { get; set; }

        /// <summary>
        /// Links to tblSMCity the same way, and null leaves the zip code without a city.
        /// </summary>
        [Column("intCityID")]
        [Editable(true)]
        [Bindable(false)]
        [Display(Name = "intCityID", AutoGenerateField = false)]
        [ForeignKey("tblSMCity")]
        [DataMember]
        public Nullable<int> intCityID { get; set; }

        /// <summary>
        /// Links to tblSMCountry the same way, and null leaves the zip code without a country.
        /// </summary>
        [Column("intCountryID")]
        [Editable(true)]
        [Bindable(false)]
        [DataMember]
        [ForeignKey("tblSMCountry")]
        [Display(Name = "intCountryID", AutoGenerateField = false)]
        public Nullable<int> intCountryID { get; set; }

        /// <summary>
        /// Stored as a nullable decimal rather than a double, so an unknown coordinate stays null.
        /// </summary>
        [DataMember]
        [Bindable(true, BindingDirection.TwoWay)]
        [Column("dblLatitude")]
        [Display(Name = "dblLatitude", AutoGenerateField = true)]
        [Editable(true)]
        public Nullable<decimal> dblLatitude { get; set; }

        [DataMember]
        [Editable(true)]
        [Display(Name = "dblLongitude", AutoGenerateField = true)]
        [Bindable(true, BindingDirection.TwoWay)]
        [Column("dblLongitude")]
        public Nullable<decimal> dblLongitude { get; set; }

        /// <summary>
        /// Nullable ordering value that is shown and bound in the UI.
        /// </summary>
        [Column("intSort")]
        [Editable(true)]
        [DataMember]
        [Display(Name = "intSort", AutoGenerateField = true)]
        [Bindable(true, BindingDirection.TwoWay)]
        public Nullable<int> intSort { get; set; }

        /// <summary>
        /// Paired with the tblSMZipCodes collection on tblSMCity, so both ends describe one
        /// relationship.
        /// </summary>
        [DataMember]
        [Bindable(false)]
        [Display(Name = "tblSMCity", AutoGenerateField = false)]
        [InverseProperty("tblSMZipCodes")]
        public tblSMCity tblSMCity { get; set; }

        /// <summary>
        /// Company setups whose own tblSMZipCode property points back to this zip code.
        /// </summary>
        [Display(Name = "tblSMCompanySetups", AutoGenerateField = false)]
        [InverseProperty("tblSMZipCode")]
        [DataMember]
        [Bindable(false)]
        public IdeaBlade.EntityModel.RelatedEntityList<tblSMCompanySetup> tblSMCompanySetups { get; set; }

        [InverseProperty("tblSMZipCodes")]
        [Bindable(false)]
        [Display(Name = "tblSMCountry", AutoGenerateField = false)]
        [DataMember]
        public tblSMCountry tblSMCountry { get; set; }

        [DataMember]
        [InverseProperty("tblSMZipCodes")]
        [Bindable(false)]
        [Display(Name = "tblSMState", AutoGenerateField = false)]
        public tblSMState tblSMState { get; set; }

        public class EntityPropertyNames
        {
        }
    }
}
