/*
 * Configures Entity Framework migrations for GlobalDBContext, with automatic schema updates and no
 * seeding.
 */
namespace braneTra.Model.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<braneTra.Model.GlobalDBContext>
    {
        public Configuration()
        {
            // Model changes update the schema without hand-written migration classes.
            AutomaticMigrationsEnabled = true;
        }

        protected override void Seed(braneTra.Model.GlobalDBContext context)
        {
        }
    }
}
