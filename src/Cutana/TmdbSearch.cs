/*
 * Holds one page of search results together with the term searched for and the total page and
 * result counts. It has no logic of its own; results stays null until a list is assigned.
 */
using System.Collections.Generic;

namespace Cutana
{
    public class TmdbSearch
    {
        string _searchTerm;
        int _page;
        List<TmdbSearchResult> _results;
        int _total_pages;
        int _total_results;

        public TmdbSearch()
        {
        }

        public string searchTerm
        {
            get { return _searchTerm; }
            set { _searchTerm = value; }
        }

        public int page
        {
            get { return _page; }
            set { _page = value; }
        }
        public List<TmdbSearchResult> results
        {
            get { return _results; }
            set { _results = value; }
        }

        public int total_pages
        {
            get { return _total_pages; }
            set { _total_pages = value; }
        }

        public int total_results
        {
            get { return _total_results; }
            set { _total_results = value; }
        }
    }
}
