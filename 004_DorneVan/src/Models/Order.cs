using System.Collections.ObjectModel;
using System.ComponentModel;
using DorneVan.Enum;
using Models.Order;

namespace DorneVan.Models
{
    /// <summary>
    /// One check on the display: its items and the times shown on its card. TimeElapsed and OrderStatus change while
    /// the card is shown, so they notify.
    /// </summary>
    public class Order : INotifyPropertyChanged
    {
        public ObservableCollection<OrderItem> Items { get; set; } = new ObservableCollection<OrderItem>();
        public OrderTypeEnum OrderType { get; set; }
        public string OrderNo { get; set; }
        public string TableName { get; set; }
        public string TimePlaced { get; set; }

        private string _timeElapsed;
        public string TimeElapsed
        {
            get => _timeElapsed;
            set
            {
                _timeElapsed = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TimeElapsed)));
            }
        }

        private OrderStatusEnum _orderStatus = OrderStatusEnum.NotSetYet;
        public OrderStatusEnum OrderStatus
        {
            get => _orderStatus;
            set
            {
                _orderStatus = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OrderStatus)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
