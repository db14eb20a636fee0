namespace RalleRa.Model.QuickMsgModels.Entities
{
    /// <summary>
    /// DvdContext.QuickMsgGroups 集合的实体
    /// </summary>
    public class QuickMsgGroups
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// DvdContext.QuickMsgs 集合的实体
    /// </summary>
    public class QuickMsgs
    {
        public int Id { get; set; }
    }
}
