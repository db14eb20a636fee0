/*
 * Entity Framework 6 context that maps quick-message, WeChat, job and system-configuration entity
 * classes to tables, with one DbSet for each entity type. Repositories reach these tables through
 * Set<TEntity>() on their own instance of this context or on a shared one.
 */
using RalleRa.Model.QuickMsgModels;
using RalleRa.Model.QuickMsgModels.Entities;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace RalleRa.Resporitory
{
    public class DvdContext : DbContext
    {
        public DbSet<QuickMsgGroups> QuickMsgGroups { get; set; }
        public DbSet<QuickMsgs> QuickMsgs { get; set; }
        public DbSet<Model.AppModels.Entities.SitTables> SitTables { get; set; }
        public DbSet<Model.AppModels.Entities.WXUserInfoes> WXUserInfoes { get; set; }
        public DbSet<Model.WeChatModels.Entities.UserContact> UserContacts { get; set; }
        public DbSet<Model.WeChatModels.Entities.GroupMember> GroupMembers { get; set; }
        public DbSet<Model.SSModels.Entities.SysConfig> SysConfigs { get; set; }
        public DbSet<Model.WeChatModels.Entities.Redpacket> Redpackets { get; set; }
        public DbSet<Model.WeChatModels.Entities.TransferAccounts> TransferAccounts { get; set; }
        public DbSet<Model.JobModels.Entities.JobContent> JobContents { get; set; }
        public DbSet<Model.JobModels.Entities.JobFans> JobFans { get; set; }
        public DbSet<Model.JobModels.Entities.Job> Jobs { get; set; }
        public DbSet<Model.JobModels.Entities.JobSetting> JobSettings { get; set; }
        public DbSet<Model.WeChatModels.Entities.BackWxMsg> BackWxMsgs { get; set; }
        public DbSet<Model.WeChatModels.Entities.FavoriteMsg> FavoriteMsgs { get; set; }
        public DbSet<Model.SSModels.Entities.WXContact> WXContacts { get; set; }
        public DbSet<Model.WeChatModels.Entities.AcceptUser> AcceptUsers { get; set; }
        public DbSet<Model.WeChatModels.Entities.BisCard> BisCards { get; set; }
        public DbSet<Model.WeChatModels.Entities.PyqAlbum> PyqAlbums { get; set; }

        /// <summary>
        /// The name is first looked up as a connection string in the application configuration; if
        /// none matches, Entity Framework treats it as a database name.
        /// </summary>
        public DvdContext() : base("DvdConnectionString")
        {
            
        } 

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Passing null turns off database initialization for this context type, so Entity
            // Framework neither creates nor alters the schema, and the tables must already exist.
            Database.SetInitializer<DvdContext>(null);
            base.OnModelCreating(modelBuilder);
        }
    }
}
