/*
 * Turns a string into the characters a Code 128 barcode font draws, using set B for text and set C
 * to pack pairs of digits. StringToBarcode walks the input, asks IsNumber whether enough digits
 * follow to switch to set C, emits start, switch, data, check and stop characters, then swaps
 * every space for character 207. Empty input, or any character outside 32 to 126, gives an empty
 * string.
 */
using System;

namespace BarCode
{
    public static class BarcodeConverter128
    {
        public static string StringToBarcode(string value)
        {
            int nChar, nIndex;
            bool bCompact = true;
            bool bOnlyISO = true;
            string strReturn = string.Empty;

            if (value.Length > 0)
            {
                for (int i = 0; i < value.Length; i++)
                {
                    nChar = char.Parse(value.Substring(i, 1));
                    // One character out of range rejects the whole string, leaving strReturn
                    // empty.
                    if ((nChar < 32) || (nChar > 126))     // ISO646
                    {
                        bOnlyISO = false;
                        break;
                    }
                }

                if (bOnlyISO)
                {
                    nIndex = 0;
                    while (nIndex < value.Length)
                    {
                        if (bCompact)       // compact mode
                        {
                            // Set C is entered for a run of 4 digits at the start or in the last
                            // four characters, otherwise 6; "A1234" opens with start code B and
                            // switches to C at index 1, since 1+4 equals the length 5.
                            if ((nIndex == 0) || (nIndex + 4 == value.Length))
                            {
                                nChar = 4;
                            }
                            else
                            {
                                nChar = 6;
                            }
                            nChar = IsNumber(value, nIndex, nChar);
                            if (nChar < 0)      // exist 4 number
                            {
                                if (nIndex == 0)
                                {
                                    strReturn = Convert.ToChar(205).ToString();     // start code C
                                }
                                else
                                {
                                    strReturn += Convert.ToChar(199).ToString();    // code C
                                }
                                bCompact = false;
                            }
                            else
                            {
                                if (nIndex == 0)
                                {
                                    strReturn = Convert.ToChar(204).ToString();     // start code B
                                }
                            }
                        }

                        if (!bCompact)      // non compact mode
                        {
                            nChar = 2;
                            nChar = IsNumber(value, nIndex, nChar);
                            if (nChar < 0)      //exist 2 number
                            {
                                // Each pair 00-99 becomes one character: below 95 it is shifted by
                                // 32, so "12" gives 44 (','), and 95 or more is shifted by 100.
                                nChar = int.Parse(value.Substring(nIndex, 2));
                                if (nChar < 95)
                                {
                                    nChar = nChar + 32;
                                }
                                else
                                {
                                    nChar = nChar + 100;
                                }
                                strReturn += Convert.ToChar(nChar).ToString();
                                nIndex = nIndex + 2;
                            }
                            else
                            {
                                // A non-digit or a lone trailing digit switches back to set B, and
                                // the compact block below then copies one character as it is.
                                strReturn += Convert.ToChar(200).ToString();     // switch to code B
                                bCompact = true;     // change to compact mode
                            }
                        }

                        if (bCompact)       // compact mode
                        {
                            strReturn += value.Substring(nIndex, 1);
                            nIndex = nIndex + 1;
                        }
                    }

                    nIndex = 0;
                    // Each character is mapped back to its value (below 127 minus 32, else minus
                    // 100); the start value counts once and each later value is weighted by its
                    // position, mod 103. For "1234": 105, then (105+1*12)%103=14, then
                    // (14+2*34)%103=82, giving 'r' (82+32).
                    for (int i = 0; i < strReturn.Length; i++)      // calculate checkdigit
                    {
                        nChar = char.Parse(strReturn.Substring(i, 1));
                        if (nChar < 127)
                        {
                            nChar = nChar - 32;
                        }
                        else
                        {
                            nChar = nChar - 100;
                        }
                        if (i == 0)
                        {
                            nIndex = nChar;
                        }
                        else
                        {
                            nIndex = (nIndex + (i * nChar)) % 103;
                        }
                    }

                    if (nIndex < 95)
                    {
                        nIndex = nIndex + 32;
                    }
                    else
                    {
                        nIndex = nIndex + 100;
                    }
                    strReturn = strReturn + Convert.ToChar(nIndex).ToString() + Convert.ToChar(206).ToString();    // stop code
                }
            }
            char c = (char)207;

            // The swap happens after the check character is computed, so a space still counts as
            // value 0 there.
            strReturn = strReturn.Replace(" ", c + string.Empty);

            return strReturn;
        }

        private static int IsNumber(string InputValue, int CharPos, int MinCharPos)
        {
            // Returns a negative value only when all MinCharPos characters from CharPos are
            // digits; if too few characters remain it returns MinCharPos minus 1, and on a
            // non-digit it returns that character's offset, both at least 0.
            MinCharPos = MinCharPos - 1;
            if ((CharPos + MinCharPos) < InputValue.Length)
            {
                while (MinCharPos >= 0)
                {
                    if ((char.Parse(InputValue.Substring(CharPos + MinCharPos, 1)) < 48) ||
                        (char.Parse(InputValue.Substring(CharPos + MinCharPos, 1)) > 57))   // stop if not number
                    {
                        break;
                    }
                    MinCharPos = MinCharPos - 1;
                }
            }
            return MinCharPos;
        }
    }
}
