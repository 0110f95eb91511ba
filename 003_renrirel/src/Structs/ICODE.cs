/*
 * Describes one listed code by its market number, market name, code, name and a chosung string
 * built from the name. Every set raises PropertyChanged so that bound views refresh. The
 * constructor fills all five values from three arguments.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using CommonControlLibrary;
namespace renrirel.Structs
{
    [Serializable]
    public class ICODE : INotifyPropertyChanged
    {
        int _market { get; set; }
        public int market
        {
            get { return _market; }
            // Unlike HOGA, there is no equality check here, so every assignment notifies even when
            // the value has not changed.
            set
            {
                _market = value;
                OnPropertyChanged("market");
            }
        }
        string _marketname { get; set; }
        public string marketname
        {
            get { return _marketname; }
            set
            {
                _marketname = value;
                OnPropertyChanged("marketname");
            }
        }
        string _code { get; set; }
        public string code
        {
            get { return _code; }
            set
            {
                _code = value;
                OnPropertyChanged("code");
            }
        }
        string _codename { get; set; }
        public string codename
        {
            get { return _codename; }
            set
            {
                _codename = value;
                OnPropertyChanged("codename");
            }
        }
        string _chosung { get; set; }
        public string chosung
        {
            get { return _chosung; }
            set
            {
                _chosung = value;
                OnPropertyChanged("chosung");
            }
        }
        public ICODE(int market, string code, string codename)
        {
            this.market = market;
            // Only markets 1 and 2 get a name, and any other number leaves marketname null.
            if (market == 1)
                marketname = "코스피";
            else if (market == 2)
                marketname = "코스닥";
            this.code = code;
            this.codename = codename;
            // The value comes once, from codename through Utils.GetChosungString, and a later
            // change to codename does not refresh it.
            chosung = Utils.GetChosungString(codename);
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Each setter passes its name explicitly, so CallerMemberName is not used. An exception
        /// thrown by a handler is caught and shown in a message box, so it never reaches the caller
        /// of the setter.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string caller = null)
        {
            try
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }
    }
}
