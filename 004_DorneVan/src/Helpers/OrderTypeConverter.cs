/*
 * Maps a one-letter business type code to an order type; case matters, and any other code, null
 * included, throws.
 */
using Models.Order;
using System;

namespace DorneVan.Helpers
{
    public class OrderTypeConverter
    {
        public static OrderTypeEnum ConvertTo(string businessType)
        {
            switch (businessType)
            {
                case "T": return OrderTypeEnum.TakeOut;
                case "E": return OrderTypeEnum.Eatin;
                case "R": return OrderTypeEnum.Drivethru;
                case "D": return OrderTypeEnum.Delivery;
                case "C": return OrderTypeEnum.Receipt;
                case "A": return OrderTypeEnum.Kiosk;
                // Lowercase letters such as "t" land here too, because the switch compares strings
                // exactly.
                default: throw new Exception("non implemented Exception");
            }
        }
    }
}
