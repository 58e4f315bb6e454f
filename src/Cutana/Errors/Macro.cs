/*
 * Holds a named group of step strings together with an integer index, and orders groups
 * alphabetically by name, so a List<Macro> can be sorted with Sort(). The Name and Steps
 * properties read the same fields as GetName and GetSteps.
 */
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;

namespace Cutana.Errors
{
	public class Macro : IComparable<Macro>
	{
        /// <summary>Name der Gruppe</summary>
        private string _Name;
        private int _Index;
        /// <summary>Sammelt alle Steps in dieser Gruppe</summary>
        private List<string> _Steps;
        /// <summary>Name der Gruppe</summary>
        public string GetName()
        {
            return _Name;
        }

        /// <summary>Name der Gruppe</summary>
        public void SetName(string value)
        {
            _Name = value;
        }

        public string Name
        {
            get { return _Name; }
        }

        public List<string> Steps
        {
            get { return _Steps; }
        }

        public int GetIndex()
        {
            return _Index;
        }

        public void SetIndex(int value)
        {
            _Index = value;
        }

        /// <summary>Sammelt alle Steps in dieser Gruppe</summary>
        public List<string> GetSteps()
        {
            return _Steps;
        }

        /// <summary>Sammelt alle Steps in dieser Gruppe</summary>
        public void SetSteps(List<string> value)
        {
            _Steps = value;
        }

        /// <summary>
        /// Starts with an empty step list. The index stays 0 until SetIndex is called.
        /// </summary>
        public Macro(string name)
        {
            _Steps = new List<string>();
            SetName(name);
        }

        public int CompareTo(Macro other)
		{
			// Compares by name only, using string.CompareTo's culture-sensitive ordering. A null
			// name on this instance or a null other throws NullReferenceException.
			return GetName().CompareTo(other.GetName());
		}
	}
}
