namespace RalleRa.Model.WeChatModels.Entities
{
    /// <summary>
    /// DvdContext.UserContacts 集合的实体
    /// </summary>
    public class UserContact
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// DvdContext.GroupMembers 集合的实体
    /// </summary>
    public class GroupMember
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// DvdContext.Redpackets 集合的实体
    /// </summary>
    public class Redpacket
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// DvdContext.TransferAccounts 集合的实体
    /// </summary>
    public class TransferAccounts
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// DvdContext.BackWxMsgs 集合的实体
    /// </summary>
    public class BackWxMsg
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// DvdContext.FavoriteMsgs 集合的实体
    /// </summary>
    public class FavoriteMsg
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// DvdContext.AcceptUsers 集合的实体
    /// </summary>
    public class AcceptUser
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// DvdContext.BisCards 集合的实体
    /// </summary>
    public class BisCard
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// DvdContext.PyqAlbums 集合的实体
    /// </summary>
    public class PyqAlbum
    {
        public int Id { get; set; }
    }
}
