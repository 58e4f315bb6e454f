/*
 * Holds one TV episode's id, season number, episode number and name as plain settable properties
 * with no logic.
 */
namespace Cutana
{
    public class TmdbTvEpisode
    {
        int _id;
        int _season_number;
        int _episode_number;
        string _name;
        
        public TmdbTvEpisode()
        {
        }

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int season_number
        {
            get { return _season_number; }
            set { _season_number = value; }
        }

        public int episode_number
        {
            get { return _episode_number; }
            set { _episode_number = value; }
        }

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
