/*
 * Holds one search hit with an id, two name fields, two optional dates, origin countries, a link
 * and a type string. Every value is simply stored and returned.
 */
using System;
using System.Collections.Generic;

namespace Cutana
{
    public class TmdbSearchResult
    {
        int _id;
        string _name;
        string _title;
        /// <summary>
        /// The dates are nullable, so a hit without a date keeps null instead of DateTime.MinValue.
        /// </summary>
        DateTime? _first_air_date;
        DateTime? _release_date;
        /// <summary>
        /// This list stays null until it is assigned.
        /// </summary>
        List<string> _origin_country;
        string _link;
        string _type;

        public TmdbSearchResult()
        {
        }

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        public DateTime? first_air_date
        {
            get { return _first_air_date; }
            set { _first_air_date = value; }
        }

        public DateTime? release_date
        {
            get { return _release_date; }
            set { _release_date = value; }
        }

        public List<string> origin_country
        {
            get { return _origin_country; }
            set { _origin_country = value; }
        }

        public string link
        {
            get { return _link; }
            set { _link = value; }
        }

        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
