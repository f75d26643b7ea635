/*
 * Entity model whose mapped properties hold an entity's identity, contact details, 1099 tax data
 * and defaults. The NotMapped properties carry values set in code, such as portal access settings
 * and a customer transaction flag, which Entity Framework does not map to columns.
 */
using System;
using System.Web;

namespace braneTra.Common.Entities
{
	public class tblEMEntity : BaseEntity
	{
        public int intEntityId { get; set; }
        public string strName { get; set; }
        public string strEmail { get; set; }
        public string strWebsite { get; set; }
        public string strInternalNotes { get; set; }
        /// <summary>
        /// Nullable, so an unset 1099 flag stays distinct from false, unlike the plain bool
        /// ysnReceiveEmail, which always has a value.
        /// </summary>
        public bool? ysnPrint1099 { get; set; }
        public string str1099Name { get; set; }
        public string str1099Form { get; set; }
        public string str1099Type { get; set; }
        public string strFederalTaxId { get; set; }
        public DateTime? dtmW9Signed { get; set; }
        public byte[] imgPhoto { get; set; }
        public string strContactNumber { get; set; }
        public string strTitle { get; set; }
        public string strDepartment { get; set; }
        public string strMobile { get; set; }
        public string strPhone { get; set; }
        public string strPhone2 { get; set; }
        public string strEmail2 { get; set; }
        public string strFax { get; set; }
        public string strNotes { get; set; }
        public string strContactMethod { get; set; }

        public string strTimezone { get; set; }
        public string strEntityNo { get; set; }
        public string strContactType { get; set; }
        public int? intDefaultLocationId { get; set; }
        public bool ysnReceiveEmail { get; set; }
        public string strEmailDistributionOption { get; set; }
        public DateTime? dtmOriginationDate { get; set; }
        public string strPhoneBackUp { get; set; }
        public int? intDefaultCountryId { get; set; }
        public string strDocumentDelivery { get; set; }
        public string strNickName { get; set; }
        public string strSuffix { get; set; }
        public int? intEntityClassId { get; set; }
        public string strExternalERPId { get; set; }

        /// <summary>
        /// Entity Framework ignores every NotMapped property below when it reads or saves, so these
        /// properties only hold what code assigns to the current object.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int intEntityToContactId { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool ysnAddEntityType { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool ysnHolder1 { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool ysnHolder2 { get; set; }

        //For other transaction apps usage
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool ysnUserPortalAccess { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? intUserPortalAccessAdminEntityId { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int intUserRoleId { get; set; }
        /// <summary>
        /// Because this is a field rather than a property, Entity Framework leaves it unmapped even
        /// without the attribute.
        /// </summary>
        public int intUserRoleIdTemp;
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string strUserPortalPassword { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool hasCustomerTransaction { get; set; }
    }
}
