/*
 * How an order is placed; members number 0 (TakeOut) to 5 (Kiosk).
 */
namespace Models.Order
{
    public enum OrderTypeEnum
    {
        TakeOut,
        Eatin,
        Drivethru,
        Delivery,
        Receipt,
        Kiosk
    }
}
