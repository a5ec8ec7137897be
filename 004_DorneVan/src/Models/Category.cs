using DorneVan.UserControls;
using System.ComponentModel;

namespace DorneVan.Models
{
    public class Category : System.ICloneable, INotifyPropertyChanged
    {

        private bool _visible;
        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                // Notifies on every set, even when the value does not change.
                _visible = value;
                NotifyPropertyChanged("Visible");
            }
        }
        /// <summary>
        /// The unique code of the category to which this item belongs
        /// </summary>
        public string GroupCode { get; set; }
        /// <summary>
        /// Name of the category to which this item belongs
        /// </summary>
        public string Name { get; set; }


        public object Clone()
        {
            // Shallow copy: the clone shares the same strings and also copies the PropertyChanged
            // delegate, so it notifies the same subscribers.
            return this.MemberwiseClone();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string info)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
    }
}
