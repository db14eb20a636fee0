namespace RalleRa.Model.JobModels.Entities
{
    /// <summary>
    /// DvdContext.JobContents 集合的实体
    /// </summary>
    public class JobContent
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// DvdContext.JobFans 集合的实体
    /// </summary>
    public class JobFans
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// DvdContext.Jobs 集合的实体
    /// </summary>
    public class Job
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// DvdContext.JobSettings 集合的实体
    /// </summary>
    public class JobSetting
    {
        public int Id { get; set; }
    }
}
