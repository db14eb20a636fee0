/*
 * Builds a fresh dvd.db from schema.sql, then calls each Repository operation on QuickMsgGroups
 * and prints what it gets back. A rename is saved through one new Repository and read back through
 * another, so the output shows stored data.
 */
using RalleRa.Model.QuickMsgModels.Entities;
using RalleRa.Resporitory;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RalleRa.Example
{
    /// <summary>
    /// 类库的调用方示例：在 DvdConnectionString 指向的数据库上使用 Repository
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // Removes any earlier database, so the three inserts start from an empty table.
            File.Delete("dvd.db");
            var groups = new Repository<QuickMsgGroups>();
            groups.DbContext.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
            var first = groups.Insert(new QuickMsgGroups { Name = "Family" });
            groups.Insert(new QuickMsgGroups { Name = "Work" });
            groups.Insert(new QuickMsgGroups { Name = "Clients" });

            first.Name = "Friends";
            new Repository<QuickMsgGroups>().Update(first);
            Console.WriteLine("Find({0}): {1}", first.Id, new Repository<QuickMsgGroups>().Find(first.Id).Name);
            Console.WriteLine("Count: {0}", groups.Count(g => true));
            // The names are now Friends, Work and Clients, so page 0 of size 2 prints Clients and
            // Friends, and the descending call prints Work and Friends.
            Print("Page(0, 2) by Name", groups.Page(g => g.Name, g => true, 0, 2));
            Print("PageDescending(0, 2) by Name", groups.PageDescending(g => g.Name, g => true, 0, 2));
            groups.Delete(g => g.Name == "Work");
            Print("All after Delete(Name == Work)", groups.All());
        }

        private static void Print(string title, List<QuickMsgGroups> list)
        {
            // Prints each group as "Id Name", with the groups separated by commas.
            Console.WriteLine("{0}: {1}", title, string.Join(", ", list.Select(g => g.Id + " " + g.Name)));
        }
    }
}
