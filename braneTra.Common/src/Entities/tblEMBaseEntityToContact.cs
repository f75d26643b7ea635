/*
 * Empty subclass: it carries exactly the properties of tblEMEntityToContact.
 */
using System.Web;

namespace braneTra.Common.Entities
{
    public class tblEMBaseEntityToContact : tblEMEntityToContact
    {
    }
}
