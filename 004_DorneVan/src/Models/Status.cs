/*
 * Pairs a display strategy with an order status; the constructor sets both, and the setters let
 * either be replaced later.
 */
namespace DorneVan.Models
{
    public class Status
    {
        public Enum.DisplayStratigyEnum DisplayStratigy { get; set; }
        public Enum.OrderStatusEnum OrderStatus { get; set; }
        public Status(Enum.DisplayStratigyEnum displayStratigy, Enum.OrderStatusEnum orderStatus)
        {
            DisplayStratigy = displayStratigy;
            OrderStatus = orderStatus;
        }
    }
}
