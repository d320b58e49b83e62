/*
 * Node of a tree of members that rules can call: a name, an optional description, and child lists
 * of methods and properties that every constructor creates empty. Nodes sort by name. ToString,
 * getNameToShow and getToolTip supply display text, and subclasses override the last two to change
 * what is shown.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Commons.ClassExplorerUtils
{
    [Serializable]
    public class CallabeRuleMethod : IComparable
    {
        public CallabeRuleMethod(String prop, String desc)
        {
            Properties = new List<CallabeRuleMethod>();
            Methods = new List<CallabeRuleMethod>();
            Description = desc;
            Name = prop;
        }
        public CallabeRuleMethod(String prop)
        {
            Properties = new List<CallabeRuleMethod>();
            Methods = new List<CallabeRuleMethod>();
            Name = prop;
        }
        public String Name { get; set; }
        public String Description { get; set; }

        public List<CallabeRuleMethod> Methods { get; set; }
        public List<CallabeRuleMethod> Properties { get; set; }

        public override string ToString()
        {
            return Name;
        }
        public virtual String getToolTip()
        {
            return Description;
        }
        public virtual String getNameToShow()
        {
            return ToString();
        }
        #region IComparable Members

        /// <summary>
        /// Non-node objects sort after this one. A null Name sorts first, even against another null
        /// name. Otherwise ordinary string comparison applies, so "Cliente" comes before "Total".
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is CallabeRuleMethod))
                return 1;
            if(Name == null)
                return -1;
            return Name.CompareTo(((CallabeRuleMethod)obj).Name);
        }

        #endregion
    }
}
