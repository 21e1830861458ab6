/*
 * Maps each named key to a fixed code from 0x01 to 0x37, so every value fits in a byte; unlisted
 * numbers still cast to this enum without error.
 */
namespace DravoVia.SytaVex
{
    public enum RcCommandCodes
    {
        KEY_FOCUS_IN = 0x01,
        KEY_ON_OFF = 0x03,
        KEY_MODE = 0x04,
        KEY_PLUS = 0x05,
        KEY_FOCUS_OUT = 0x06,
        KEY_MINUS = 0x0A,
        KEY_UP_LEFT = 0x11,
        KEY_UP = 0x12,
        KEY_UP_RIGHT = 0x13,
        KEY_LEFT = 0x16,
        KEY_HOME = 0x17,
        KEY_RIGHT = 0x18,
        KEY_DOWN_LEFT = 0x1B,
        KEY_DOWN = 0x1C,
        KEY_DOWN_RIGHT = 0x1D,
        KEY_ROTATE_LEFT = 0x20,
        KEY_ROTATE_RIGHT = 0x22,
        KEY_SEARCH = 0x26,
        KEY_P1_P9 = 0x2E,
        KEY_P2_P10 = 0x2F,
        KEY_P3_P11 = 0x30,
        KEY_P4_P12 = 0x31,
        /// <summary>
        /// KEY_ALL at 0x32 sits between the paired keys, so their codes from 0x2E to 0x36 do not
        /// form one unbroken run.
        /// </summary>
        KEY_ALL = 0x32,
        KEY_P5_P13 = 0x33,
        KEY_P6_P14 = 0x34,
        KEY_P7_P15 = 0x35,
        KEY_P8_P16 = 0x36,
        KEY_2ND = 0x37,
    }
}
