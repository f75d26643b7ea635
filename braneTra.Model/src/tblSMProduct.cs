using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SqlTypes;
using IdeaBlade.Aop;
using IdeaBlade.EntityModel;
using IdeaBlade.Validation;
using braneTra.BaseModel;
using braneTra.Model;
using PostSharp;
using PostSharp.Extensibility;
using System.Runtime.Serialization;

namespace braneTra.Model {
   /// <summary>
   /// There are no comments for tblSMProduct in the schema.
   /// </summary>
   [TableAttribute("tblSMProduct", Schema = "dbo")]
   public class tblSMProduct: braneTraEntity    {
       #region Entity Property Name Type
   
       /// <summary>
       /// Hosts the string constants to serve as a strongly-typed
       /// alternative to Entity Property names.
       /// </summary>
       public class EntityPropertyNames   {
       }
       #endregion
    
        /// <summary>
        /// The parameterless constructor must stay, because the entity framework and data contract
        /// deserialization create instances through it before filling the properties.
        /// </summary>
        public tblSMProduct() {
        }
    
                   
        /// <summary>
        /// There are no comments for intProductID in the schema.
        /// </summary>
        [
        Editable(true), Display(Name="intProductID", AutoGenerateField=true),
        DatabaseGeneratedAttribute(DatabaseGeneratedOption.None),
        RequiredValueVerifier(ErrorMessageResourceName = "tblSMProduct_intProductID"),
        Column("intProductID"),
        Bindable(true, BindingDirection.TwoWay),
        Key ,DataMemberAttribute()    ]
        public int intProductID {
         // Key with DatabaseGeneratedOption.None means the database does not assign this value, so
         // the caller must set a unique ID before saving; a default of zero passes the type but
         // can collide.
         get ;
         set;
        }
        
		
                   
        /// <summary>
        /// There are no comments for strProductName in the schema.
        /// </summary>
        [
        Editable(true), Display(Name="strProductName", AutoGenerateField=true),
        StringLengthVerifier(IsRequired=false , MaxValue=50, ErrorMessageResourceName = "tblSMProduct_strProductName"),
        Column("strProductName"),
        Bindable(true, BindingDirection.TwoWay),
        DataMemberAttribute()    ]
        public string strProductName {
         // Null or empty is accepted because IsRequired is false; a value longer than 50
         // characters fails validation rather than being trimmed.
         get ;
         set;
        }
        
		
                   
        /// <summary>
        /// There are no comments for tblSMMenuReports in the schema.
        /// </summary>
        [
        InverseProperty("tblSMProduct"), Display(Name="tblSMMenuReports", AutoGenerateField=false),
        Bindable(false),
        DataMemberAttribute()    ]
        public RelatedEntityList<tblSMMenuReport> tblSMMenuReports { get; set; }
        
            
    }
}
