/*
 * Holds a named pattern string and orders patterns by name. Name and Pattern can be reached either
 * through the properties or through the Get/Set methods, which read and write the same two fields.
 */
using System;

namespace Cutana.Errors
{
    public class OtrPattern : IComparable<OtrPattern>
    {
        private string _Name;
        private string _Pattern;
        
        public OtrPattern()
        {
        }
        
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }

        public string Pattern
        {
            get { return this._Pattern; }
            set { this._Pattern = value; }
        }

        public string GetName()
        {
            return this._Name;
        }
        
        public void SetName(string value)
        {
            this._Name = value;
        }
        
        public string GetPattern()
        {
            return this._Pattern;
        }
        
        public void SetPattern(string value)
        {
            this._Pattern = value;
        }
        
        /// <summary>
        /// Uses culture-sensitive string comparison of the names. A null name on this instance, or
        /// a null other, throws NullReferenceException.
        /// </summary>
        public int CompareTo(OtrPattern other)
        {
            return this.GetName().CompareTo(other.GetName());
        }
    }
}
