/*
 * A three-level data shape: a list of conditions, each holding codes with a name and a
 * recommendation time. Constructors create empty collections so new instances hold no null lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace renrirel.Page
{
    public class RC_CONDITIONS
    {
        public BindingList<RC_CONDITIONINFO> conditions { get; set; }
        public RC_CONDITIONS() { conditions = new BindingList<RC_CONDITIONINFO>(); }
    }
    public class RC_CONDITIONINFO
    {
        public string condition { get; set; }
        public List<RC_CODEINFO> data { get; set; }
        public RC_CONDITIONINFO() { data = new List<RC_CODEINFO>(); }
    }
    public class RC_CODEINFO
    {
        public string code { get; set; }
        public string codename { get; set; }
        /// <summary>
        /// Not set by the constructor, so it stays DateTime.MinValue until assigned.
        /// </summary>
        public DateTime recommendtime { get; set;}
        public RC_CODEINFO() { }
    }
}
