/*
 * Tests Repository against a real database. Each test reads through a new Repository or
 * DvdContext, so its checks see stored rows. They cover saving, the read methods, zero-based
 * paging, tracked and untracked reads, the rule that a shared context must be given, and a check
 * that every entity set matches the schema. NewGroups inserts the given names in order and returns
 * the repository that did the inserts.
 */
using RalleRa.Model.QuickMsgModels.Entities;
using RalleRa.Resporitory;
using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using Xunit;

namespace RalleRa.Tests
{
    /// <summary>
    /// 每个测试都从一个新的、已应用 schema.sql 的 DvdConnectionString 数据库开始
    /// </summary>
    public class RepositoryTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts on a freshly created
        /// database, and the ids it relies on (1 for the first insert, 3 for the third) hold.
        /// </summary>
        public RepositoryTests()
        {
            File.Delete("dvd.db");
            using (var context = new DvdContext())
                context.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
        }

        [Fact]
        public void InsertUpdateAndDeleteAreSaved()
        {
            var repository = NewGroups("a", "b");
            var read = new Repository<QuickMsgGroups>().Find(1);
            read.Name = "changed";
            // The entity was read through one repository and is saved through another; the fresh
            // Find below shows the change was stored.
            Assert.True(new Repository<QuickMsgGroups>().Update(read));
            Assert.Equal("changed", new Repository<QuickMsgGroups>().Find(1).Name);

            Assert.True(repository.Delete(repository.Find(1)));
            // Deleting by entity and then by predicate removes both rows, so All must come back
            // empty.
            Assert.True(repository.Delete(g => g.Name == "b"));
            Assert.Empty(new Repository<QuickMsgGroups>().All());
        }

        [Fact]
        public void ReadsFindFilterAndCount()
        {
            NewGroups("a", "b", "c");
            var reader = new Repository<QuickMsgGroups>();
            Assert.Equal("b", reader.Find(2).Name);
            // "c" was the third insert on a fresh table, so its Id is 3.
            Assert.Equal(3, reader.FirstOrDefault(g => g.Name == "c").Id);
            Assert.Null(reader.FirstOrDefault(g => g.Name == "z"));
            Assert.Equal(new[] { "a", "b", "c" }, reader.All().Select(g => g.Name));
            Assert.Equal(new[] { "a", "c" }, reader.Where(g => g.Name != "b").Select(g => g.Name));
            Assert.Equal(new[] { "b" }, reader.WhereTracking(g => g.Name == "b").Select(g => g.Name));
            // Count returns a long, hence 2L.
            Assert.Equal(2L, reader.Count(g => g.Name != "b"));
        }

        [Fact]
        public void PagesAreZeroBasedInEitherOrder()
        {
            // Inserted as d, a, e, c, b. Ascending without e gives a, b, c, d, and page 1 of size
            // 2 is c, d. Descending over all gives e, d, c, b, a, and page 1 is c, b.
            var repository = NewGroups("d", "a", "e", "c", "b");
            Assert.Equal(new[] { "c", "d" }, repository.Page(g => g.Name, g => g.Name != "e", 1, 2).Select(g => g.Name));
            Assert.Equal(new[] { "c", "b" }, repository.PageDescending(g => g.Name, g => true, 1, 2).Select(g => g.Name));
        }

        [Fact]
        public void EverySetOfTheContextQueriesTheShippedSchema()
        {
            using (var context = new DvdContext())
            {
                // Takes every generic public property of DvdContext as an entity set; 19 matches
                // the entity classes in the model namespaces.
                var sets = typeof(DvdContext).GetProperties().Where(p => p.PropertyType.IsGenericType).ToList();
                Assert.Equal(19, sets.Count);
                foreach (var set in sets)
                    context.Set(set.PropertyType.GetGenericArguments()[0]).Load();
            }
        }

        [Fact]
        public void ASharedContextMustBeGiven()
        {
            // Assert.Throws needs the exact type, so a null context must raise System.Exception
            // itself and not a subclass.
            Assert.Throws<Exception>(() => new Repository<QuickMsgGroups>(null));
        }

        [Fact]
        public void WhereLeavesResultsUntrackedWhileWhereTrackingTracksThem()
        {
            NewGroups("a", "b");
            using (var context = new DvdContext())
            {
                // The repository shares this context, so the context's ChangeTracker shows what
                // each read attached.
                var reader = new Repository<QuickMsgGroups>(context);
                Assert.Equal(2, reader.Where(g => true).Count);
                // Where attaches nothing; WhereTracking then attaches both rows, so the tracker
                // holds two entries.
                Assert.Empty(context.ChangeTracker.Entries());
                Assert.Equal(2, reader.WhereTracking(g => true).Count);
                Assert.Equal(2, context.ChangeTracker.Entries().Count());
            }
        }

        [Fact]
        public void DeleteByAPredicateThatMatchesNothingRemovesNothing()
        {
            var repository = NewGroups("a");
            // A predicate that matches nothing still reports true and leaves the one row in place.
            Assert.True(repository.Delete(g => g.Name == "z"));
            Assert.Single(new Repository<QuickMsgGroups>().All());
        }

        /// <summary>
        /// Each Insert must give back the entity with a positive Id already assigned.
        /// </summary>
        private static Repository<QuickMsgGroups> NewGroups(params string[] names)
        {
            var repository = new Repository<QuickMsgGroups>();
            foreach (var name in names)
                Assert.True(repository.Insert(new QuickMsgGroups { Name = name }).Id > 0);
            return repository;
        }
    }
}
