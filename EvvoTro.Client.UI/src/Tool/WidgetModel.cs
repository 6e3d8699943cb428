/*
 * Plain data rows that the evaluation widgets fill and show: case comparison rows, keyword counts
 * per engine, reputation results and authoritative sites. Every value is a string except the
 * engine type and the count.
 */
namespace EvvoTro.Client.UI.Tool
{
    /// <summary>
    /// 案例PK的一行对比：项目、目标网站结果、您的网站结果
    /// </summary>
    public class CasePKModel
    {
        public string Title { get; set; }

        public string TargetResult { get; set; }

        public string ContrastResult { get; set; }
    }

    /// <summary>
    /// 目标网站在一个搜索引擎（1百度 2好搜 3搜狗）上的关键词排名数量
    /// </summary>
    public class KeywordModel
    {
        public int EngineType { get; set; }

        public int Number { get; set; }
    }

    /// <summary>
    /// 目标网站的口碑结果：WebSite为结果的位置（"1"、"2"...），TypeName为网站类型
    /// </summary>
    public class AlibiModel
    {
        public string WebSite { get; set; }

        public string TypeName { get; set; }
    }

    /// <summary>
    /// 权威网站：网址、星级（一星..五星）、类型
    /// </summary>
    public class EvvoTro_Honourable
    {
        public string WebSite { get; set; }

        /// <summary>
        /// Holds the star text that WidgetTool.GetStar turns into 1..5; any other text scores 0.
        /// </summary>
        public string Level { get; set; }

        public string TypeName { get; set; }
    }
}
