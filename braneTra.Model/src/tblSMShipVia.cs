/*
 * Maps rows of the dbo.tblSMShipVia table onto a DevForce entity whose plain auto-properties get
 * entity behaviour through the ProvideEntityAspect weaving. Each column is bound two-way,
 * editable, shown in generated UI fields and serialized as a data member, while verifier
 * attributes check required values and string lengths.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using braneTra.BaseModel;
using IdeaBlade.Aop;
using IdeaBlade.EntityModel;
using IdeaBlade.Validation;



namespace braneTra.Model
{
    [ProvideEntityAspect]
    [Table("tblSMShipVia", Schema = "dbo")]
    public class tblSMShipVia : braneTraEntity
    {
        public class EntityPropertyNames
        {
        }

        /// <summary>
        /// The database assigns this identity key on insert, and it is the entity's only key.
        /// </summary>
        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMShipVia_intShipViaID")]
        [Key()]
        [Bindable(true, BindingDirection.TwoWay)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Editable(true)]
        [Display(Name = "intShipViaID", AutoGenerateField = true)]
        [DataMember()]
        [Column("intShipViaID")]
        public int intShipViaID { get; set; }

        /// <summary>
        /// Required and at most 25 characters; a failing check takes its message from the named
        /// resource.
        /// </summary>
        [StringLengthVerifier(MaxValue = 25, IsRequired = true, ErrorMessageResourceName = "tblSMShipVia_strShipVia")]
        [Bindable(true, BindingDirection.TwoWay)]
        [Editable(true)]
        [Display(Name = "strShipVia", AutoGenerateField = true)]
        [DataMember()]
        [Column("strShipVia")]
        public string strShipVia { get; set; }

        /// <summary>
        /// Required and at most 40 characters.
        /// </summary>
        [StringLengthVerifier(MaxValue = 40, IsRequired = true, ErrorMessageResourceName = "tblSMShipVia_strService")]
        [Bindable(true, BindingDirection.TwoWay)]
        [Editable(true)]
        [Display(Name = "strService", AutoGenerateField = true)]
        [DataMember()]
        [Column("strService")]
        public string strService { get; set; }

        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMShipVia_ysnCOD")]
        [Bindable(true, BindingDirection.TwoWay)]
        [Editable(true)]
        [Display(Name = "ysnCOD", AutoGenerateField = true)]
        [DataMember()]
        [Column("ysnCOD")]
        public bool ysnCOD { get; set; }

        /// <summary>
        /// Nullable and unverified, so a row may have no sort value.
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [Editable(true)]
        [Display(Name = "intSort", AutoGenerateField = true)]
        [DataMember()]
        [Column("intSort")]
        public int? intSort { get; set; }
    }

}
