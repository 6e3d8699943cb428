namespace EvvoTro.Client.Gather
{
    /// <summary>
    /// 网站评分的一项：Type为分组（1站内 2搜索引擎 3网站信息），各Display为绑定到Visibility的字符串
    /// </summary>
    public class SeoGradeModel
    {
        public string Title { get; set; }

        public int Type { get; set; }

        public string Result { get; set; }

        public string ResultImgUrl { get; set; }

        public string RotateDisplay { get; set; }

        public string ResultDisplay { get; set; }

        public string UpdateItemDisplay { get; set; }
    }

    /// <summary>
    /// 关键词在一个搜索引擎（PID：1百度 2好搜 3搜狗，PC为引擎名称）上的排名，Name为搜索的词
    /// </summary>
    public class Keyword
    {
        public int Index { get; set; }

        public int PID { get; set; }

        public string Name { get; set; }

        public string Title { get; set; }

        public string PC { get; set; }

        public string Raking { get; set; }
    }

    /// <summary>
    /// 百度结果页上的一条结果：Index为名次，Type为“自然”或“推广”
    /// </summary>
    public class BaiduExposureItem
    {
        public int Index { get; set; }

        public string Type { get; set; }

        public string Link { get; set; }

        public string Title { get; set; }
    }
}
