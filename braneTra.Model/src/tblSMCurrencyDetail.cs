/*
 * Maps one dated exchange-rate row of the dbo.tblSMCurrencyDetail table to an entity owned by a
 * single currency. Data annotations carry the column mapping and the key and foreign-key wiring.
 * The IdeaBlade verifier attributes and the Display, Bindable and Editable attributes drive
 * validation and UI binding. The row links to its parent through intCurrencyID and the
 * tblSMCurrency navigation property, which pairs with the parent's tblSMCurrencyDetails
 * collection.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IdeaBlade.Validation;
using System.Resources;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace braneTra.Model
{    
    /// <summary>
    /// The table name and dbo schema are fixed here, so the mapping does not depend on naming
    /// conventions.
    /// </summary>
    [Table("tblSMCurrencyDetail", Schema = "dbo")]
    public class tblSMCurrencyDetail : braneTra.BaseModel.braneTraEntity
    {
        /// <summary>
        /// Identity key: the database assigns this value on insert rather than the client.
        /// </summary>
        [Key]
        [Editable(true)]
        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMCurrencyDetail_intCurrencyDetailID")]
        [Bindable(true, BindingDirection.TwoWay)]
        [Display(Name = "intCurrencyDetailID", AutoGenerateField = true)]
        [DataMember]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("intCurrencyDetailID")]
        public int intCurrencyDetailID { get; set; }

        [Bindable(true, BindingDirection.TwoWay)]
        [Display(Name = "dtmDate", AutoGenerateField = true)]
        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMCurrencyDetail_dtmDate")]
        [Editable(true)]
        [DataMember]
        [Column("dtmDate")]
        public DateTime dtmDate { get; set; }

        /// <summary>
        /// Stored as decimal rather than a floating-point type, so rates keep exact decimal digits.
        /// </summary>
        [Display(Name = "dblExchangeRate", AutoGenerateField = true)]
        [DataMember]
        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMCurrencyDetail_dblExchangeRate")]
        [Column("dblExchangeRate")]
        [Editable(true)]
        [Bindable(true, BindingDirection.TwoWay)]
        public decimal dblExchangeRate { get; set; }

        [Bindable(true, BindingDirection.TwoWay)]
        [Display(Name = "dblBuy", AutoGenerateField = true)]
        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMCurrencyDetail_dblBuy")]
        [Column("dblBuy")]
        [DataMember]
        [Editable(true)]
        public decimal dblBuy { get; set; }

        [DataMember]
        [Column("dblSell")]
        [Bindable(true, BindingDirection.TwoWay)]
        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMCurrencyDetail_dblSell")]
        [Display(Name = "dblSell", AutoGenerateField = true)]
        [Editable(true)]
        public decimal dblSell { get; set; }

        /// <summary>
        /// The memo is optional; when given, the verifier limits it to 50 characters.
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [Column("strMemo")]
        [Display(Name = "strMemo", AutoGenerateField = true)]
        [DataMember]
        [StringLengthVerifier(MaxValue = 50, IsRequired = false, ErrorMessageResourceName = "tblSMCurrencyDetail_strMemo")]
        [Editable(true)]
        public string strMemo { get; set; }

        /// <summary>
        /// This foreign key names the tblSMCurrency navigation property below. It is kept out of
        /// generated fields and binding.
        /// </summary>
        [ForeignKey("tblSMCurrency")]
        [Display(Name = "intCurrencyID", AutoGenerateField = false)]
        [DataMember]
        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMCurrencyDetail_intCurrencyID")]
        [Editable(true)]
        [Column("intCurrencyID")]
        [Bindable(false)]
        public int intCurrencyID { get; set; }

        /// <summary>
        /// InverseProperty ties this reference to the parent's tblSMCurrencyDetails collection, so
        /// both sides describe one relationship.
        /// </summary>
        [DataMember]
        [InverseProperty("tblSMCurrencyDetails")]
        [Bindable(false)]
        [Display(Name = "tblSMCurrency", AutoGenerateField = false)]
        public tblSMCurrency tblSMCurrency { get; set; }

        public class EntityPropertyNames   
        {
         
        }
        /// <summary>
        /// Called as an overridable hook on the base entity; the base call must stay so aspects set
        /// up by braneTraEntity still apply to this row.
        /// </summary>
        protected override void InitializeAspects()
        {
            base.InitializeAspects();
        }
    }
}
