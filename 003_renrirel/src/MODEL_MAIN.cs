/*
 * Holds shared, bindable state: two message strings, the INICODE and INIINDEX strings, the ISMDI
 * flag, an integer MDI_MARK and four more boolean flags. Every public setter stores the value in
 * its private backing property and then raises OnPropertyChanged with the property's own name, so
 * bound controls refresh. No value is compared with the old one, so assigning the same value again
 * still raises a notification.
 */
using CommonControlLibrary;
using Newtonsoft.Json.Linq;
using System.IO.Compression;
using System.Windows.Forms;
using renrirel.Libs;

namespace renrirel
{
    public class MODEL_MAIN : NotifyClass
    {
        /// <summary>
        /// Each private backing property keeps the raw value; code inside the class that writes one
        /// of these directly skips the change notification.
        /// </summary>
        string _MESSAGE { set; get; }
        public string MESSAGE
        {
            set
            {
                // The value is stored before the event fires, so a handler that reads MESSAGE
                // already sees the new text.
                _MESSAGE = value;
                OnPropertyChanged("MESSAGE");
            }
            get => _MESSAGE;
        }

        string _ORDER_MESSAGE { set; get; }
        public string ORDER_MESSAGE
        {
            set
            {
                _ORDER_MESSAGE = value;
                OnPropertyChanged("ORDER_MESSAGE");
            }
            get => _ORDER_MESSAGE;
        }

        string _INICODE { set; get; }
        public string INICODE
        {
            set
            {
                _INICODE = value;
                OnPropertyChanged("INICODE");
            }
            get => _INICODE;
        }

        string _INIINDEX { set; get; }
        public string INIINDEX
        {
            set
            {
                _INIINDEX = value;
                OnPropertyChanged("INIINDEX");
            }
            get => _INIINDEX;
        }

        /// <summary>
        /// The string passed to OnPropertyChanged must match the public property name exactly, or
        /// bindings on that property won't refresh.
        /// </summary>
        bool _ISMDI { set; get; }
        public bool ISMDI
        {
            set
            {
                _ISMDI = value;
                OnPropertyChanged("ISMDI");
            }
            get => _ISMDI;
        }

        int _MDI_MARK { set; get; }
        public int MDI_MARK
        {
            set
            {
                _MDI_MARK = value;
                OnPropertyChanged("MDI_MARK");
            }
            get => _MDI_MARK;
        }

        bool _NOTISPLITPRICE { set; get; }
        public bool NOTISPLITPRICE
        {
            set
            {
                _NOTISPLITPRICE = value;
                OnPropertyChanged("NOTISPLITPRICE");
            }
            get => _NOTISPLITPRICE;
        }

        bool _SOUNDSPLITPRICE { set; get; }
        public bool SOUNDSPLITPRICE
        {
            set
            {
                _SOUNDSPLITPRICE = value;
                OnPropertyChanged("SOUNDSPLITPRICE");
            }
            get => _SOUNDSPLITPRICE;
        }

        bool _NOTITRADECHE { set; get; }
        public bool NOTITRADECHE
        {
            set
            {
                _NOTITRADECHE = value;
                OnPropertyChanged("NOTITRADECHE");
            }
            get => _NOTITRADECHE;
        }

        bool _SOUNDTRADECHE { set; get; }
        public bool SOUNDTRADECHE
        {
            set
            {
                _SOUNDTRADECHE = value;
                OnPropertyChanged("SOUNDTRADECHE");
            }
            get => _SOUNDTRADECHE;
        }
    }
}
