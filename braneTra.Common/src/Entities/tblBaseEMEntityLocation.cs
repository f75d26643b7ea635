using System.Web;

namespace braneTra.Common.Entities
{
    //New table structure for tblEMEntityLocation (Using inheritance for backward compatibility)
    public class tblBaseEMEntityLocation : tblEMEntityLocation
    {
    }
}
