namespace RalleRa.Model.SSModels.Entities
{
    /// <summary>
    /// DvdContext.SysConfigs 集合的实体
    /// </summary>
    public class SysConfig
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// DvdContext.WXContacts 集合的实体
    /// </summary>
    public class WXContact
    {
        public int Id { get; set; }
    }
}
