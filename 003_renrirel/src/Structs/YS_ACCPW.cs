/*
 * Account record extending AccountData with an account name, a result flag, an account string and
 * a password string. Each setter stores its value and calls OnPropertyChanged with the property's
 * name, with no equality check.
 */
using renrirel.Libs;
using renrirel.GarneriaAPI.Data;

namespace renrirel.Structs
{
    class YS_ACCPW : AccountData
    {
        private string _accName { get; set; }
        public string accName { get => _accName; set { _accName = value; OnPropertyChanged("accName"); } }
        private bool _result { get; set; }
        public bool result { get => _result; set { _result = value; OnPropertyChanged("result"); } }

        private string _acc { get; set; }
        public string acc { get => _acc; set { _acc = value; OnPropertyChanged("acc"); } }

        private string _accPw { get; set; }
        public string accPw { get => _accPw; set { _accPw = value; OnPropertyChanged("accPw"); } }
    }
}
