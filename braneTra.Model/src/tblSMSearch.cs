/*
 * Maps the dbo.tblSMSearch table to a DevForce entity derived from braneTraEntity. Its scalar
 * columns carry display, binding, serialization and IdeaBlade verifier attributes, and each
 * verifier names a resource key for its error message. The navigation properties reach the related
 * search tables. Each of them names tblSMSearch as its inverse, so the related entity's own
 * tblSMSearch property is the other end of the link. Three are single references and five are
 * RelatedEntityList collections.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using IdeaBlade.EntityModel;
using IdeaBlade.Validation;
using IdeaBlade.Aop;
using braneTra.BaseModel;

namespace braneTra.Model
{
    [Table("tblSMSearch", Schema="dbo")]
    public class tblSMSearch : braneTraEntity
    {
        /// <summary>
        /// Empty here, so it supplies no property-name constants.
        /// </summary>
        public class EntityPropertyNames
        {
        }
        #region Properties

        /// <summary>
        /// The primary key is an identity column, so the database supplies its value when the row
        /// is inserted. RequiredValueVerifier still checks it like any other required field.
        /// </summary>
        [Display(Name = "intSearchID", AutoGenerateField = true)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column(@"intSearchID")]
        [DataMember]
        [Key]
        [Editable(true)]
        [Bindable(true, BindingDirection.TwoWay)]
        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMSearch_intSearchID")]
        public int intSearchID { get; set; }


        /// <summary>
        /// Verification fails when the value is missing (IsRequired) or longer than 100 characters.
        /// For example, a 101-character name fails.
        /// </summary>
        [Display(Name = "strApplicationName", AutoGenerateField = true)]
        [Column(@"strApplicationName")]
        [DataMember]
        [Editable(true)]
        [Bindable(true, BindingDirection.TwoWay)]
        [StringLengthVerifier(MaxValue = 100, IsRequired = true, ErrorMessageResourceName = "tblSMSearch_strApplicationName")]
        public string strApplicationName { get; set; }


        /// <summary>
        /// The same rules as strApplicationName, but with a 75-character cap.
        /// </summary>
        [Display(Name = "strTableName", AutoGenerateField = true)]
        [Column(@"strTableName")]
        [DataMember]
        [Editable(true)]
        [Bindable(true, BindingDirection.TwoWay)]
        [StringLengthVerifier(MaxValue = 75, IsRequired = true, ErrorMessageResourceName = "tblSMSearch_strTableName")]
        public string strTableName { get; set; }


        /// <summary>
        /// A non-nullable int, so it always holds a value: 0 when it has not been set.
        /// </summary>
        [Display(Name = "intUserID", AutoGenerateField = true)]
        [Column(@"intUserID")]
        [DataMember]
        [Editable(true)]
        [Bindable(true, BindingDirection.TwoWay)]
        [RequiredValueVerifier(ErrorMessageResourceName = "tblSMSearch_intUserID")]
        public int intUserID { get; set; }


        /// <summary>
        /// Required, with a cap of 50 characters.
        /// </summary>
        [Display(Name = "strDefaultColumnMatching", AutoGenerateField = true)]
        [Column(@"strDefaultColumnMatching")]
        [DataMember]
        [Editable(true)]
        [Bindable(true, BindingDirection.TwoWay)]
        [StringLengthVerifier(MaxValue = 50, IsRequired = true, ErrorMessageResourceName = "tblSMSearch_strDefaultColumnMatching")]
        public string strDefaultColumnMatching { get; set; }


        /// <summary>
        /// A nullable bool with no verifier, so null is accepted alongside true and false.
        /// </summary>
        [Display(Name = "ysnSort", AutoGenerateField = true)]
        [Column(@"ysnSort")]
        [DataMember]
        [Editable(true)]
        [Bindable(true, BindingDirection.TwoWay)]
        public System.Nullable<bool> ysnSort { get; set; }


        #endregion

        #region Navigation Properties

        /// <summary>
        /// Typed as one entity rather than a list, so a search links to at most one default-field
        /// row. That row is reached through its tblSMSearch property.
        /// </summary>
        [Display(Name = "tblSMSearchDefaultField", AutoGenerateField = false)]
        [InverseProperty("tblSMSearch")]
        [DataMember]
        [Bindable(false)]
        public tblSMSearchDefaultField tblSMSearchDefaultField { get; set; }

        /// <summary>
        /// A collection, so a search may own any number of filter rows, including none.
        /// </summary>
        [Display(Name = "tblSMSearchDefaultFilters", AutoGenerateField = false)]
        [InverseProperty("tblSMSearch")]
        [DataMember]
        [Bindable(false)]
        public RelatedEntityList<tblSMSearchDefaultFilter> tblSMSearchDefaultFilters { get; set; }

        [Display(Name = "tblSMSearchDefaultGroups", AutoGenerateField = false)]
        [InverseProperty("tblSMSearch")]
        [DataMember]
        [Bindable(false)]
        public RelatedEntityList<tblSMSearchDefaultGroup> tblSMSearchDefaultGroups { get; set; }

        [Display(Name = "tblSMSearchDetails", AutoGenerateField = false)]
        [InverseProperty("tblSMSearch")]
        [DataMember]
        [Bindable(false)]
        public RelatedEntityList<tblSMSearchDetail> tblSMSearchDetails { get; set; }

        /// <summary>
        /// A single reference, like tblSMSearchDefaultField: at most one locked-field row per
        /// search.
        /// </summary>
        [Display(Name = "tblSMSearchLockedField", AutoGenerateField = false)]
        [InverseProperty("tblSMSearch")]
        [DataMember]
        [Bindable(false)]
        public tblSMSearchLockedField tblSMSearchLockedField { get; set; }

        [Display(Name = "tblSMSearchMatchings", AutoGenerateField = false)]
        [InverseProperty("tblSMSearch")]
        [DataMember]
        [Bindable(false)]
        public RelatedEntityList<tblSMSearchMatching> tblSMSearchMatchings { get; set; }

        [Display(Name = "tblSMSearchSavedSearches", AutoGenerateField = false)]
        [InverseProperty("tblSMSearch")]
        [DataMember]
        [Bindable(false)]
        public RelatedEntityList<tblSMSearchSavedSearch> tblSMSearchSavedSearches { get; set; }

        /// <summary>
        /// A single reference: at most one sorting row per search, independent of the ysnSort flag.
        /// </summary>
        [Display(Name = "tblSMSearchSorting", AutoGenerateField = false)]
        [InverseProperty("tblSMSearch")]
        [DataMember]
        [Bindable(false)]
        public tblSMSearchSorting tblSMSearchSorting { get; set; }

        #endregion
    }
}
