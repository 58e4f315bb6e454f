using System.Collections.Generic;
using System.Xml;

namespace Cutana
{
    /// <summary>
    /// Reads the answers of thetvdb.com: the series search (Data/Series) and the full series
    /// record (Data/Series and Data/Episode).
    /// </summary>
    public class XmlTheTvDb : XMLFile
    {
        public void OpenOrCreate(string file)
        {
            OpenOrCreate(file, "Data");
        }

        public void loadFromString(string xml)
        {
            Document = new XmlDocument();
            Document.LoadXml(xml);
        }

        /// <summary>
        /// One entry per Series element with the keys name, id and year (the year of FirstAired,
        /// empty when that is missing).
        /// </summary>
        public List<Dictionary<string, string>> getSeriesNamesAndIds()
        {
            var result = new List<Dictionary<string, string>>();
            foreach (XmlNode series in Document.SelectNodes("/Data/Series"))
            {
                string aired = Text(series, "FirstAired");
                result.Add(new Dictionary<string, string>
                {
                    { "name", Text(series, "SeriesName") },
                    { "id", Text(series, "id") },
                    { "year", aired.Length >= 4 ? aired.Substring(0, 4) : "" }
                });
            }
            return result;
        }

        private static string Text(XmlNode node, string name)
        {
            return node[name] == null ? "" : node[name].InnerText;
        }

        /// <summary>
        /// One entry per Episode element, keyed by the names of its child elements
        /// (SeasonNumber, EpisodeNumber, EpisodeName, absolute_number, ...).
        /// </summary>
        public List<Dictionary<string, string>> getAllEpisodesInfo()
        {
            var result = new List<Dictionary<string, string>>();
            foreach (XmlNode episode in Document.SelectNodes("/Data/Episode"))
            {
                var info = new Dictionary<string, string>();
                foreach (XmlNode field in episode.ChildNodes)
                {
                    info[field.Name] = field.InnerText;
                }
                result.Add(info);
            }
            return result;
        }
    }
}
