/*
 * Maps each row of dbo.tblSMSecurityMenuUserDetail to one object, an entry in a per-user menu tree
 * holding caption, shortcut key, icon bytes, sort value and expanded flag. Three nullable keys
 * link it to other rows: intSecurityMenuUserID to a tblSMSecurityMenuUser, intMenuID to a
 * tblSMSecurityMenuList row, and intParentID to another row of this same table, which makes the
 * entries a tree. Every property only reads or writes its backing field. Key generation, length
 * checks, serialization and UI binding come from the attributes, which the IdeaBlade entity model
 * and validation code read.
 */
namespace braneTra.Model
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using IdeaBlade.EntityModel;
    using IdeaBlade.Validation;
    using System.Runtime.Serialization;
    using braneTra.BaseModel;
    
    
    /// <summary>
    /// The schema is named explicitly, so the mapping targets dbo whatever the connection's default
    /// schema is.
    /// </summary>
    [Table("tblSMSecurityMenuUserDetail", Schema="dbo")]
    public class tblSMSecurityMenuUserDetail : braneTraEntity
    {
        
        private int _intSecurityMenuUserDetailID;
        
        private Nullable<int> _intSecurityMenuUserID;
        
        /// <summary>
        /// Null means the entry has no parent and sits at the top of the tree; otherwise it holds
        /// the key of another row in this table.
        /// </summary>
        private Nullable<int> _intParentID;
        
        private string _strType;
        
        private Nullable<int> _intMenuID;
        
        private string _strCaption;
        
        private string _strShortcutKey;
        
        /// <summary>
        /// Raw image bytes, stored and returned as the same array reference.
        /// </summary>
        private byte[] _imgIcon;
        
        private Nullable<int> _intSort;
        
        private Nullable<bool> _ysnExpanded;
        
        private tblSMSecurityMenuList _tblSMSecurityMenuList;
        
        private tblSMSecurityMenuUser _tblSMSecurityMenuUser;
        
        /// <summary>
        /// Child entries, the rows whose intParentID holds this row's key.
        /// </summary>
        private RelatedEntityList<tblSMSecurityMenuUserDetail> _tblSMSecurityMenuUserDetail1;
        
        /// <summary>
        /// Parent entry, the row whose key this row's intParentID holds.
        /// </summary>
        private tblSMSecurityMenuUserDetail _tblSMSecurityMenuUserDetail2;
		
        /// <summary>
        /// Identity means the database assigns this key on insert. Before a new entity is saved,
        /// its value is not the stored key, so don't use it to link rows until then.
        /// </summary>
        [Column("intSecurityMenuUserDetailID")]
        [System.ComponentModel.DataAnnotations.Key()]
        [RequiredValueVerifier(ErrorMessageResourceName="tblSMSecurityMenuUserDetail_intSecurityMenuUserDetailID")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [DataMember()]
        [EditableAttribute(true)]
        [DisplayAttribute(Name="intSecurityMenuUserDetailID", AutoGenerateField=true)]
        [Bindable(true, BindingDirection.TwoWay)]
        public int intSecurityMenuUserDetailID
        {
            get
            {
                return this._intSecurityMenuUserDetailID;
            }
            set
            {
                this._intSecurityMenuUserDetailID = value;
            }
        }
        
        /// <summary>
        /// ForeignKey names the navigation property tblSMSecurityMenuUser, not a table, so this
        /// column and that property describe the same link. Renaming either one means updating the
        /// attribute string.
        /// </summary>
        [Column("intSecurityMenuUserID")]
        [DataMember()]
        [ForeignKey("tblSMSecurityMenuUser")]
        [EditableAttribute(true)]
        [DisplayAttribute(Name="intSecurityMenuUserID", AutoGenerateField=false)]
        [Bindable(false)]
        public Nullable<int> intSecurityMenuUserID
        {
            get
            {
                return this._intSecurityMenuUserID;
            }
            set
            {
                this._intSecurityMenuUserID = value;
            }
        }
        
        /// <summary>
        /// This key sits behind tblSMSecurityMenuUserDetail2, the parent navigation. The two ends
        /// of the self-relation are paired only by the InverseProperty strings on the navigation
        /// properties further down.
        /// </summary>
        [Column("intParentID")]
        [DataMember()]
        [ForeignKey("tblSMSecurityMenuUserDetail2")]
        [EditableAttribute(true)]
        [DisplayAttribute(Name="intParentID", AutoGenerateField=false)]
        [Bindable(false)]
        public Nullable<int> intParentID
        {
            get
            {
                return this._intParentID;
            }
            set
            {
                this._intParentID = value;
            }
        }
        
        /// <summary>
        /// IsRequired=false lets null through, but a value longer than 50 characters fails the
        /// verifier. strCaption and strShortcutKey carry the same 50-character rule.
        /// </summary>
        [Column("strType")]
        [DataMember()]
        [StringLengthVerifier(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMSecurityMenuUserDetail_strType")]
        [EditableAttribute(true)]
        [DisplayAttribute(Name="strType", AutoGenerateField=true)]
        [Bindable(true, BindingDirection.TwoWay)]
        public string strType
        {
            get
            {
                return this._strType;
            }
            set
            {
                this._strType = value;
            }
        }
        
        /// <summary>
        /// Points at a tblSMSecurityMenuList row through the tblSMSecurityMenuList navigation
        /// property named in ForeignKey.
        /// </summary>
        [Column("intMenuID")]
        [DataMember()]
        [ForeignKey("tblSMSecurityMenuList")]
        [EditableAttribute(true)]
        [DisplayAttribute(Name="intMenuID", AutoGenerateField=false)]
        [Bindable(false)]
        public Nullable<int> intMenuID
        {
            get
            {
                return this._intMenuID;
            }
            set
            {
                this._intMenuID = value;
            }
        }
        
        [Column("strCaption")]
        [DataMember()]
        [StringLengthVerifier(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMSecurityMenuUserDetail_strCaption")]
        [EditableAttribute(true)]
        [DisplayAttribute(Name="strCaption", AutoGenerateField=true)]
        [Bindable(true, BindingDirection.TwoWay)]
        public string strCaption
        {
            get
            {
                return this._strCaption;
            }
            set
            {
                this._strCaption = value;
            }
        }
        
        [Column("strShortcutKey")]
        [DataMember()]
        [StringLengthVerifier(MaxValue=50, IsRequired=false, ErrorMessageResourceName="tblSMSecurityMenuUserDetail_strShortcutKey")]
        [EditableAttribute(true)]
        [DisplayAttribute(Name="strShortcutKey", AutoGenerateField=true)]
        [Bindable(true, BindingDirection.TwoWay)]
        public string strShortcutKey
        {
            get
            {
                return this._strShortcutKey;
            }
            set
            {
                this._strShortcutKey = value;
            }
        }
        
        /// <summary>
        /// No length verifier applies here. The getter hands out the field's own array, so editing
        /// its elements changes the entity's icon without calling the setter.
        /// </summary>
        [Column("imgIcon")]
        [DataMember()]
        [EditableAttribute(true)]
        [DisplayAttribute(Name="imgIcon", AutoGenerateField=true)]
        [Bindable(true, BindingDirection.TwoWay)]
        public byte[] imgIcon
        {
            get
            {
                return this._imgIcon;
            }
            set
            {
                this._imgIcon = value;
            }
        }
        
        /// <summary>
        /// Nullable, with no range check in this class, so several entries may share a value or
        /// have none.
        /// </summary>
        [Column("intSort")]
        [DataMember()]
        [EditableAttribute(true)]
        [DisplayAttribute(Name="intSort", AutoGenerateField=true)]
        [Bindable(true, BindingDirection.TwoWay)]
        public Nullable<int> intSort
        {
            get
            {
                return this._intSort;
            }
            set
            {
                this._intSort = value;
            }
        }
        
        [Column("ysnExpanded")]
        [DataMember()]
        [EditableAttribute(true)]
        [DisplayAttribute(Name="ysnExpanded", AutoGenerateField=true)]
        [Bindable(true, BindingDirection.TwoWay)]
        public Nullable<bool> ysnExpanded
        {
            get
            {
                return this._ysnExpanded;
            }
            set
            {
                this._ysnExpanded = value;
            }
        }
        
        /// <summary>
        /// InverseProperty names the tblSMSecurityMenuUserDetails collection on
        /// tblSMSecurityMenuList. This reference and that collection are the two ends of the link
        /// keyed by intMenuID.
        /// </summary>
        [DataMember()]
        [InverseProperty("tblSMSecurityMenuUserDetails")]
        [DisplayAttribute(Name="tblSMSecurityMenuList", AutoGenerateField=false)]
        [Bindable(false)]
        public tblSMSecurityMenuList tblSMSecurityMenuList
        {
            get
            {
                return this._tblSMSecurityMenuList;
            }
            set
            {
                this._tblSMSecurityMenuList = value;
            }
        }
        
        /// <summary>
        /// Paired with the tblSMSecurityMenuUserDetails collection on tblSMSecurityMenuUser,
        /// through the intSecurityMenuUserID key.
        /// </summary>
        [DataMember()]
        [InverseProperty("tblSMSecurityMenuUserDetails")]
        [DisplayAttribute(Name="tblSMSecurityMenuUser", AutoGenerateField=false)]
        [Bindable(false)]
        public tblSMSecurityMenuUser tblSMSecurityMenuUser
        {
            get
            {
                return this._tblSMSecurityMenuUser;
            }
            set
            {
                this._tblSMSecurityMenuUser = value;
            }
        }
        
        /// <summary>
        /// Both ends of the self-relation are declared on this type, so each InverseProperty names
        /// the other end: this collection pairs with tblSMSecurityMenuUserDetail2. Swapping the
        /// strings would reverse parent and child.
        /// </summary>
        [InverseProperty("tblSMSecurityMenuUserDetail2")]
        [DisplayAttribute(Name="tblSMSecurityMenuUserDetail1", AutoGenerateField=false)]
        [Bindable(false)]
        [DataMember()]
        public RelatedEntityList<tblSMSecurityMenuUserDetail> tblSMSecurityMenuUserDetail1
        {
            get
            {
                return this._tblSMSecurityMenuUserDetail1;
            }
            set
            {
                this._tblSMSecurityMenuUserDetail1 = value;
            }
        }
        
        /// <summary>
        /// The single parent reference, matched to intParentID by the ForeignKey on that column.
        /// Setting only this property or only intParentID can leave the two out of step until the
        /// entity model reconciles them.
        /// </summary>
        [InverseProperty("tblSMSecurityMenuUserDetail1")]
        [DisplayAttribute(Name="tblSMSecurityMenuUserDetail2", AutoGenerateField=false)]
        [Bindable(false)]
        [DataMember()]
        public tblSMSecurityMenuUserDetail tblSMSecurityMenuUserDetail2
        {
            get
            {
                return this._tblSMSecurityMenuUserDetail2;
            }
            set
            {
                this._tblSMSecurityMenuUserDetail2 = value;
            }
        }
        
        public class EntityPropertyNames
        {
            
            public EntityPropertyNames()
            {
            }
        }
    }
}
