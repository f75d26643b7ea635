/*
 * Exercises braneTraGlobalEntities against the data store: a batch insert with identity keys, a
 * refused save over a stale concurrency ID, an all-or-nothing batch that hits a stored key, and an
 * edit of a related row loaded through Include. Each test reads its results back through a new
 * manager, so they come from the store and not from the saving manager's cache. A GUID-derived
 * name or ID keeps each query to this run's rows.
 */
using System;
using System.Linq;
using braneTra.Model;
using IdeaBlade.EntityModel;
using Xunit;

namespace braneTra.Tests
{
    public class EntityManagerTests
    {
        /// <summary>
        /// Names the query after the entity type, e.g. "tblSMTerm", and binds it to the given
        /// manager, so a fresh manager reads rows from the store.
        /// </summary>
        static EntityQuery<T> Query<T>(EntityManager manager) => new EntityQuery<T>(typeof(T).Name, manager);

        [Fact]
        public void Entities_saved_together_get_their_own_identity_keys_and_another_manager_finds_them()
        {
            var name = Guid.NewGuid().ToString("N").Substring(0, 10);
            var manager = new braneTraGlobalEntities();
            var terms = new[] { new tblSMTerm { strTerm = name + "30" }, new tblSMTerm { strTerm = name + "60" } };
            manager.AddEntities(terms);

            Assert.True(manager.SaveChanges().Ok);
            // Two terms saved in one SaveChanges get consecutive keys in the order they were
            // added, e.g. 41 and 42.
            Assert.Equal(terms[0].intTermID + 1, terms[1].intTermID);
            // A successful save leaves each saved entity Unchanged.
            Assert.Equal(EntityState.Unchanged, terms[0].EntityAspect.EntityState);

            var found = Query<tblSMTerm>(new braneTraGlobalEntities()).Where(t => t.strTerm.StartsWith(name)).OrderBy(t => t.intTermID).ToList();
            // Joining key and text, e.g. "41ab…30", checks both keys, both texts and their order
            // in one comparison.
            Assert.Equal(terms.Select(t => t.intTermID + t.strTerm), found.Select(t => t.intTermID + t.strTerm));
            // The other manager builds its own objects and does not share the saving manager's
            // instances.
            Assert.NotSame(terms[0], found[0]);
        }

        [Fact]
        public void A_save_over_a_stale_concurrency_id_or_a_stored_key_is_refused_and_stores_nothing()
        {
            var manager = new braneTraGlobalEntities();
            var term = new tblSMTerm { strTerm = "stale" };
            manager.AddEntity(term);
            manager.SaveChanges();
            // Two separate managers each load the same row with the same concurrency ID.
            var first = Query<tblSMTerm>(new braneTraGlobalEntities()).Single(t => t.intTermID == term.intTermID);
            var second = Query<tblSMTerm>(new braneTraGlobalEntities()).Single(t => t.intTermID == term.intTermID);

            first.strTerm = "first";
            Assert.True(first.EntityAspect.EntityManager.SaveChanges().Ok);
            // The first save bumps the ID by one over the value stored at insert, e.g. from 1 to
            // 2.
            Assert.Equal(term.intConcurrencyID + 1, first.intConcurrencyID);
            second.strTerm = "second";
            // The second manager still holds the old ID, so its save is refused.
            var error = Assert.Throws<EntityServerException>(() => second.EntityAspect.EntityManager.SaveChanges());

            Assert.Equal(PersistenceFailure.Concurrency, error.FailureType);
            Assert.Equal("first", Query<tblSMTerm>(new braneTraGlobalEntities()).Single(t => t.intTermID == term.intTermID).strTerm);

            // The key is set by hand from the term's new ID, which makes it differ between runs.
            var image = new tblSMImageFile { intImageFileID = -term.intTermID, imgFile = new byte[] { 1 } };
            manager.AddEntity(image);
            manager.SaveChanges();
            var again = new braneTraGlobalEntities();
            // One batch holds a new term and an image whose key is already stored.
            again.AddEntities(new object[] { new tblSMTerm { strTerm = "after " + term.intTermID }, new tblSMImageFile { intImageFileID = image.intImageFileID, imgFile = new byte[] { 2 } } });
            Assert.Throws<EntityServerException>(() => again.SaveChanges());
            // The new term is not stored either, so the refused batch stores nothing.
            Assert.False(Query<tblSMTerm>(new braneTraGlobalEntities()).Any(t => t.strTerm == "after " + term.intTermID));
            // The stored image keeps the bytes of its first save.
            Assert.Equal(new byte[] { 1 }, Query<tblSMImageFile>(new braneTraGlobalEntities()).Single(f => f.intImageFileID == image.intImageFileID).imgFile);
        }

        [Fact]
        public void Source_form_edits_are_saved_and_include_fills_the_related_list()
        {
            var manager = new braneTraGlobalEntities();
            var user = new tblSMSecurityUser { strUserID = Guid.NewGuid().ToString("N").Substring(0, 10) };
            // The form is linked through the navigation property, so after the save its intUserID
            // takes the user's generated key.
            var form = new tblSMSecurityUserForm { strPermission = "read", tblSMSecurityUser = user };
            manager.AddEntities(new object[] { user, form });
            manager.SaveChanges();

            var other = new braneTraGlobalEntities();
            // Include loads the user's forms in the same query, so the list is filled without a
            // further load.
            var loaded = Query<tblSMSecurityUser>(other).Include("tblSMSecurityUserForms").Single(u => u.strUserID == user.strUserID);
            var loadedForm = loaded.tblSMSecurityUserForms.Single();
            Assert.Equal(user.intUserID, loadedForm.intUserID);
            // Loading leaves the manager without changes; only the edit below gives it some.
            Assert.False(other.HasChanges());
            loadedForm.strPermission = "write";
            Assert.True(other.HasChanges());
            other.SaveChanges();

            Assert.Equal("write", Query<tblSMSecurityUserForm>(new braneTraGlobalEntities()).Single(f => f.intSecurityUserFormID == form.intSecurityUserFormID).strPermission);
        }
    }
}
