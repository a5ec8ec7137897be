/*
 * Carries one keypad press to event handlers: the enum names each key, and the event argument
 * pairs that key with a string and an integer form chosen by the raiser, exposing all three
 * read-only.
 */
using System;

namespace ZENMETOR.Util.BASE
{
    public enum KeyPadValue
    {
        KEYPADVALUE_EMPTY = 0,
        /// <summary>
        /// Numbers are offsets, not digits: KEYPADVALUE_0 is 1 and KEYPADVALUE_9 is 11, so casting
        /// a key to int does not give its digit.
        /// </summary>
        KEYPADVALUE_0 = 1,
        KEYPADVALUE_00 = 2,
        KEYPADVALUE_1 = 3,
        KEYPADVALUE_2 = 4,
        KEYPADVALUE_3 = 5,
        KEYPADVALUE_4 = 6,
        KEYPADVALUE_5 = 7,
        KEYPADVALUE_6 = 8,
        KEYPADVALUE_7 = 9,
        KEYPADVALUE_8 = 10,
        KEYPADVALUE_9 = 11,
        KEYPADVALUE_CLEAR = 12,
        KEYPADVALUE_OK = 13,
    }

    public class POSKeyPadEventArg : EventArgs
    {
        public KeyPadValue KeyPadValue { get { return keyPadValue; } }
        public string KeyPadStringValue { get { return keyPadStringValue; } }
        public int KeyPadIntValue { get { return keyPadIntValue; } }        

        /// <summary>
        /// The sole constructor overwrites these defaults, so a null string argument stays null.
        /// </summary>
        KeyPadValue keyPadValue = KeyPadValue.KEYPADVALUE_EMPTY;
        string keyPadStringValue = string.Empty;
        int keyPadIntValue = -1;
        public POSKeyPadEventArg(KeyPadValue keyPadValue, string keyPadStringValue, int keyPadIntValue)
        {
            this.keyPadValue = keyPadValue;
            this.keyPadStringValue = keyPadStringValue;
            this.keyPadIntValue = keyPadIntValue;
        }

    }
}
