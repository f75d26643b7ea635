/*
 * Checks validation on entities outside any manager: a value that is too long is refused by the
 * property setter and through EntityAspect.SetValue, each time keeping the previous value, and the
 * VerifierEngine reports a required field left empty.
 */
using System.Linq;
using braneTra.Model;
using IdeaBlade.EntityModel;
using IdeaBlade.Validation;
using Xunit;

namespace braneTra.Tests
{
    public class ModelTests
    {
        [Fact]
        public void Woven_entity_keeps_a_valid_value_and_refuses_one_too_long()
        {
            var term = new tblSMTerm();
            // Twenty-five characters are accepted and twenty-six are refused, so the length limit
            // lies between the two.
            term.strTerm = new string('a', 25);
            Assert.Throws<VerifierResultException>(() => term.strTerm = new string('b', 26));
            Assert.Equal(new string('a', 25), term.strTerm);
        }

        [Fact]
        public void VerifierEngine_reports_a_required_value_left_empty()
        {
            // strService is filled, so strShipVia is the only property expected to fail.
            var shipVia = new tblSMShipVia { strShipVia = "", strService = "Freight" };
            var errors = new VerifierEngine().Execute(shipVia).Where(r => r.IsError).ToList();
            Assert.Equal(new[] { "strShipVia" }, errors.Select(r => r.PropertyName));
        }

        [Fact]
        public void Source_form_entity_reads_back_what_was_set_through_its_aspect()
        {
            var shipVia = new tblSMShipVia();
            shipVia.EntityAspect.SetValue("strShipVia", "Ground");
            Assert.Equal("Ground", shipVia.strShipVia);
            Assert.Throws<VerifierResultException>(() => shipVia.EntityAspect.SetValue("strShipVia", new string('x', 26)));
            Assert.Equal("Ground", shipVia.EntityAspect.GetValue("strShipVia"));
            // The entity was never added to a manager, so it stays Detached.
            Assert.Equal(EntityState.Detached, shipVia.EntityAspect.EntityState);
        }
    }
}
