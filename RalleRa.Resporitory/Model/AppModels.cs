namespace RalleRa.Model.AppModels.Entities
{
    /// <summary>
    /// DvdContext.SitTables 集合的实体
    /// </summary>
    public class SitTables
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// DvdContext.WXUserInfoes 集合的实体
    /// </summary>
    public class WXUserInfoes
    {
        public int Id { get; set; }
    }
}
