using System.Web;

namespace braneTra.Common.Entities
{
    //New table structure for EMEntity (Using inheritance for backward compatibility)
    public class tblBaseEMEntity : tblEMEntity
    {
        
    }
}
