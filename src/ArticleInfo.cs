/*
 * Plain value type holding one search result to rate: keyword, link, engine, title, rank and
 * language; assignment copies it.
 */
namespace DrateZa
{
    public struct ArticleInfo
    {
        public string strKeyword;
        public string strArticleLink;
        public int iSearchEngineID;
        public string strTitle;
        public string strIP;
        public int iRank;
        public string strLocalTime;
        public string strUTCTime;
        public string strCountryID;
        public string strLCID;
    }
}
