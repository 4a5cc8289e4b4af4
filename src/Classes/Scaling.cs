/*
 * Holds two integer scale factors for WPF bindings. Each setter raises PropertyChanged only when
 * the new value differs from the stored one, so bound targets update only on real changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ChartAnnotation.Classes
{
    public class Scaling : INotifyPropertyChanged
    {
        private int _scaleX;
        private int _scaleY;

        public int ScaleX
        {
            get
            { return _scaleX; }
            set
            {
                if (value != _scaleX)
                {
                    _scaleX = value;
                    OnPropertyChanged("ScaleX");
                }
            }
        }

        public int ScaleY
        {
            get
            { return _scaleY; }
            set
            {
                if (value != _scaleY)
                {
                    _scaleY = value;
                    OnPropertyChanged("ScaleY");
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, and this check keeps the call from
            // throwing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
