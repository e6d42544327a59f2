/*
 * Turns a string into Code 39 barcode font text: accepted characters are copied between '*' start
 * and stop marks, with an optional mod-43 check character placed before the closing '*'. Only
 * digits, upper-case A-Z, space and - . $ / + % are accepted; any other character, or empty input,
 * gives an empty string.
 */
namespace BarCode
{
    public static class BarcodeConverter39
    {
        /// <summary>
        /// 바코드39.
        /// </summary>
        /// <param name="value">변수.</param>
        public static string StringToBarcode(string value)
        {
            // Same as the overload below with no check character.
            return StringToBarcode(value, false);
        }

        /// <summary>
        /// 바코드39.
        /// </summary>
        /// <param name="value">변수.</param>
        /// <param name="addChecksum">Chk변수.</param>
        public static string StringToBarcode(string value, bool addChecksum)
        {
            bool onlyISO = true;
            char c;
            string barcode = string.Empty;
            int checksum = 0;

            if (value.Length > 0)
            {
                for (int i = 0; i < value.Length; i++)
                {
                    c = char.Parse(value.Substring(i, 1));
                    // Lower-case letters fall outside both ranges and reject the whole input.
                    if ((c < 48) || (c > 57))					// 0123456789 
                    {
                        if ((c < 65) || (c > 90))				// A~Z
                        {
                            if ((c != 32) && (c != 45) && (c != 46) && (c != 36) && (c != 47) && (c != 43) && (c != 37))	// [Space] - . $ / + %
                            {
                                onlyISO = false;
                                break;
                            }
                        }
                    }
                }

                if (onlyISO)
                {
                    // The '*' marks are added only for valid input, so a rejected string stays
                    // empty.
                    barcode = "*";
                    int i;
                    char j;
                    for (i = 0; i < value.Length; i++)
                    {
                        c = char.Parse(value.Substring(i, 1));
                        barcode += c.ToString();
                        // Each character adds its Code 39 value: digits 0-9, letters 10-35, then -
                        // 36, . 37, space 38, $ 39, / 40, + 41, % 42; in every branch c minus its
                        // own code leaves just that value.
                        if ((c >= 48) && (c <= 57))                     // 0 ~ 9
                        {
                            checksum = checksum + c - 48 + 0;            // (0123456789 : 00-09) 0
                        }
                        else if ((c >= 65) && (c <= 90))                // A ~ Z
                        {
                            checksum = checksum + c - 65 + 10;        // (ABCDEFGHIJKLMNOPQRSTUVWXYZ : 10-35) 10
                        }
                        else
                        {
                            switch (c)
                            {
                                case '-':                           // -
                                    checksum = checksum + c - 45 + 36;    // (- . : 36-37, $ / + % : 39-42)
                                    break;
                                case '.':                           // .
                                    checksum = checksum + c - 46 + 37;
                                    break;
                                case '$':                           // $
                                    checksum = checksum + c - 36 + 39;
                                    break;
                                case '/':                           // /
                                    checksum = checksum + c - 47 + 40;
                                    break;
                                case '+':                           // +
                                    checksum = checksum + c - 43 + 41;
                                    break;
                                case '%':                           // %
                                    checksum = checksum + c - 37 + 42;
                                    break;
                                case ' ':                           // space
                                    checksum = checksum + c - 32 + 38;// (space : 38) 38
                                    break;
                            }
                        }
                    }

                    // The sum is built even without addChecksum but used only here. For "A1":
                    // 10+1=11, 11%43=11, which maps to 'B' (11+55), giving "*A1B*".
                    if (addChecksum)
                    {
                        // After mod 43 the value lies in 0-42 and each value has a branch, so
                        // exactly one check character is appended.
                        checksum %= 43;
                        if ((checksum >= 0) && (checksum <= 9))     // 00-09 = 0123456789
                        {
                            barcode = barcode + (char)(checksum + 48);
                        }
                        else if ((checksum >= 10) && (checksum <= 35))    // 10-35 = ABCDEFGHIJKLMNOPQRSTUVWXYZ
                        {
                            // Adding 55 maps 10 to 'A' (65) and 35 to 'Z' (90).
                            barcode = barcode + (char)(checksum + 55);
                        }
                        else
                        {
                            switch (checksum)
                            {
                                case 36:
                                    barcode = barcode + '-';
                                    break;	// 36 = -
                                case 37:
                                    barcode = barcode + '.';
                                    break;  // 37 = .
                                case 38:
                                    barcode = barcode + ' ';
                                    break;	// 38 = [space]
                                case 39:
                                    barcode = barcode + '$';
                                    break;	// 39 = $
                                case 40:
                                    barcode = barcode + '/';
                                    break;	// 40 = /
                                case 41:
                                    barcode = barcode + '+';
                                    break;	// 41 = +
                                case 42:
                                    barcode = barcode + '%';
                                    break;	// 42 = %
                            }
                        }
                    }
                    barcode = barcode + '*';
                }
            }
            return barcode;
        }
    }
}
