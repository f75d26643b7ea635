using System;
using System.Linq;
using braneTra.Common;
using braneTra.Common.Entities;
using Newtonsoft.Json;
using Xunit;

namespace braneTra.Tests
{
    public class CommonPendingTests
    {
        public class Row
        {
            public int intId { get; set; }
            public string strName { get; set; }
        }

        [Fact]
        public void A_ct_filter_and_a_sort_from_the_parameters_pick_and_order_the_rows()
        {
            var rows = new[] { new Row { intId = 1, strName = "Acme" }, new Row { intId = 2, strName = "Bolt" }, new Row { intId = 3, strName = "Zacco" } }.AsQueryable();
            var param = new GetParameter
            {
                filter = new[] { new SearchFilter { c = "strName", v = "c", co = "ct" } },
                sort = new[] { new SearchSort { property = "intId", direction = "DESC" } }
            };
            Assert.Equal(new[] { 3, 1 }, rows.Filter(param).PagingBySelector(param).Select(r => r.intId).ToArray());
            Assert.Empty(rows.Filter(new GetParameter()));
            Assert.Equal(3, rows.Filter(new GetParameter(), true).Count());
        }

        [Fact]
        public void ValidateStatusMessage_turns_a_duplicate_key_error_into_its_message()
        {
            var error = new Exception("Violation of UNIQUE KEY constraint 'AK_tblEMEntity_strEntityNo'. Cannot insert duplicate key in object 'dbo.tblEMEntity'.");
            var result = new SaveResult { BaseException = error, Exception = new ServerException(error, Error.UniqueViolation, Button.Ok) };
            Assert.Equal("Entity No already exists!", ValidateStatusMessage.ValidateErrorMessage(result, "Entity", "Entity No"));
            Assert.Equal("Entity already exists!", ValidateStatusMessage.ValidateErrorMessage(result, "Entity", "Name"));
        }

        [Fact]
        public void ModifiedDataResolver_writes_only_the_modified_fields()
        {
            var link = new tblEMEntityToContact { intEntityId = 5, strUserType = "User", ModifiedFields = { "strUserType" } };
            var settings = new JsonSerializerSettings { ContractResolver = new ModifiedDataResolver() };
            Assert.Equal("{\"strUserType\":\"User\"}", JsonConvert.SerializeObject(link, settings));
        }
    }
}
