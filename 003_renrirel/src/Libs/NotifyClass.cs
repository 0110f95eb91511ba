using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace renrirel.Libs
{
    /// <summary>Base of the bindable models: raises PropertyChanged for the named (or calling) property.</summary>
    [Serializable]
    public class NotifyClass : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
