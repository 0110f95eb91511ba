/*
 * Holds one index entry's category, name and on/off flag. Each public setter stores the value and
 * then calls OnPropertyChanged from NotifyClass, so every assignment is announced.
 */
using renrirel.Libs;

namespace renrirel.Structs
{
    public class INDEX_INFO : NotifyClass
    {
        /// <summary>
        /// The backing values are private auto-properties rather than plain fields, and only the
        /// public wrappers raise notifications.
        /// </summary>
        private string _indexcategory { get; set; }
        public string indexCategory
        {
            get { return _indexcategory; }
            set { _indexcategory = value; OnPropertyChanged(); }
        }
        private string _indexname { get; set; }
        public string indexName
        {
            get { return _indexname; }
            set { _indexname = value; OnPropertyChanged(); }
        }
        private bool _indexuse { get; set; }
        public bool indexUse
        {
            get { return _indexuse; }
            set { _indexuse = value; OnPropertyChanged(); }
        }
    }
}
