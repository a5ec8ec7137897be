/*
 * Models a table with a code, a display name and a visibility flag that raises PropertyChanged for
 * bindings. Identity rests on TableCode alone, because Equals and GetHashCode ignore the name and
 * the visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorneVan.Models
{
    public class Table : ICloneable, INotifyPropertyChanged
    {
        public string TableCode { get; set; }
        public string TableName { get; set; }
        private bool _visible;
        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                // Notifies on every set, even when the value is unchanged.
                NotifyPropertyChanged("Visible");
            }
        }

        public Table()
        {

        }

        public Table(string tableCode, string tableName)
        {
            TableCode = tableCode;
            TableName = tableName;
        }

        /// <summary>
        /// MemberwiseClone is shallow and also copies the PropertyChanged delegate, so the clone
        /// starts with the same subscribers as the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public override string ToString()
        {
            // Example: name "T1" and code "5" give "T1|5".
            return TableName + "|" + TableCode;
        }

        public override bool Equals(object obj)
        {
            if (obj is Table table)
            {
                return TableCode == table.TableCode;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return -1309916386 + EqualityComparer<string>.Default.GetHashCode(TableCode);
        }
    }
}
