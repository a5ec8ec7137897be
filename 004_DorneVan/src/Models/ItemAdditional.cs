/*
 * Describes one extra on an item, which is a kitchen memo, a modifier or a size, with value
 * equality based only on its type, text and price.
 */
using System;
using System.Collections.Generic;

namespace DorneVan.Models
{
    public class ItemAdditional
    {
        public enum TypeEnum
        {
            KitchenMemo,
            Modifier,
            Size
        }

        public TypeEnum Type { get; set; }
        public string Text { get; set; }
        public string Price { get; set; }
        public string M_HCode { get; set; }
        public string M_ECode { get; set; }
        public string M_AddCode { get; set; }


        /// <summary>
        /// The three M_ codes are not compared, so two additionals that differ only in their codes
        /// count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ItemAdditional additional &&
                   Type == additional.Type &&
                   Text == additional.Text &&
                   Price == additional.Price;
        }

        public override int GetHashCode()
        {
            // The hash mixes the same three fields that Equals compares, so equal objects hash
            // alike. A null string hashes to zero through the default comparer.
            var hashCode = -1863544939;
            hashCode = hashCode * -1521134295 + Type.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Text);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Price);
            return hashCode;
        }
    }
}
