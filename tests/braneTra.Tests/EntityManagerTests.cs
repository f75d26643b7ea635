using System;
using System.Linq;
using braneTra.Model;
using IdeaBlade.EntityModel;
using Xunit;

namespace braneTra.Tests
{
    public class EntityManagerTests
    {
        static EntityQuery<T> Query<T>(EntityManager manager) => new EntityQuery<T>(typeof(T).Name, manager);

        [Fact]
        public void A_saved_entity_gets_its_identity_key_and_another_manager_finds_it()
        {
            var name = Guid.NewGuid().ToString("N").Substring(0, 10);
            var manager = new braneTraGlobalEntities();
            var term = new tblSMTerm { strTerm = name };
            manager.AddEntity(term);

            Assert.True(manager.SaveChanges().Ok);
            Assert.True(term.intTermID > 0);
            Assert.Equal(EntityState.Unchanged, term.EntityAspect.EntityState);

            var found = Query<tblSMTerm>(new braneTraGlobalEntities()).Where(t => t.strTerm == name).Single();
            Assert.Equal(term.intTermID, found.intTermID);
            Assert.NotSame(term, found);
        }

        [Fact]
        public void A_save_over_a_stale_concurrency_id_is_refused()
        {
            var manager = new braneTraGlobalEntities();
            var term = new tblSMTerm { strTerm = "stale" };
            manager.AddEntity(term);
            manager.SaveChanges();
            var first = Query<tblSMTerm>(new braneTraGlobalEntities()).Single(t => t.intTermID == term.intTermID);
            var second = Query<tblSMTerm>(new braneTraGlobalEntities()).Single(t => t.intTermID == term.intTermID);

            first.strTerm = "first";
            Assert.True(first.EntityAspect.EntityManager.SaveChanges().Ok);
            Assert.Equal(term.intConcurrencyID + 1, first.intConcurrencyID);
            second.strTerm = "second";
            var error = Assert.Throws<EntityServerException>(() => second.EntityAspect.EntityManager.SaveChanges());

            Assert.Equal(PersistenceFailure.Concurrency, error.FailureType);
            Assert.Equal("first", Query<tblSMTerm>(new braneTraGlobalEntities()).Single(t => t.intTermID == term.intTermID).strTerm);
        }

        [Fact]
        public void Source_form_edits_are_saved_and_include_fills_the_related_list()
        {
            var manager = new braneTraGlobalEntities();
            var user = new tblSMSecurityUser { strUserID = Guid.NewGuid().ToString("N").Substring(0, 10) };
            var form = new tblSMSecurityUserForm { strPermission = "read", tblSMSecurityUser = user };
            manager.AddEntities(new object[] { user, form });
            manager.SaveChanges();

            var other = new braneTraGlobalEntities();
            var loaded = Query<tblSMSecurityUser>(other).Include("tblSMSecurityUserForms").Single(u => u.strUserID == user.strUserID);
            var loadedForm = loaded.tblSMSecurityUserForms.Single();
            Assert.Equal(user.intUserID, loadedForm.intUserID);
            Assert.False(other.HasChanges());
            loadedForm.strPermission = "write";
            Assert.True(other.HasChanges());
            other.SaveChanges();

            Assert.Equal("write", Query<tblSMSecurityUserForm>(new braneTraGlobalEntities()).Single(f => f.intSecurityUserFormID == form.intSecurityUserFormID).strPermission);
        }
    }
}
