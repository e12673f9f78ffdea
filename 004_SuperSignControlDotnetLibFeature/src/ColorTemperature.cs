/*
 * Translates a 101-step warm-to-cool setting between text labels and the two-digit uppercase hex
 * codes sent with command code xu, and builds the list of choices offered for a request.
 * HandleRequest turns a set request's label into its hex code, or uses ff for any other command,
 * and hands the result to Helper.HandleRequest. The label scale runs from TXT_WARM50 down to
 * TXT_WARM1, then 0, then TXT_COOL1 up to TXT_COOL50, and the codes 00 to 64 walk that scale in
 * the same order. AddParameters emits the labels in that same order, so a label's list position
 * equals its code value: position 50 holds 0, whose code is 32.
 */
using System;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
    public class ColorTemperature
    {
        /// <summary>
        /// Command code passed to Helper.HandleRequest for set and non-set requests alike; only the
        /// value sent with it differs.
        /// </summary>
        private static string _commandCode = "xu";
        /// <summary>
        /// A null Settings on a SetValue request throws NullReferenceException from ToUpper inside
        /// the conversion, before Helper.HandleRequest is reached.
        /// </summary>
        public static string HandleRequest(MDMControlRequest request)
        {
            // Only SetValue reads Settings; every other command sends the literal ff. A label
            // outside the 101 known ones converts to null, and that null is what gets passed on.
            // Example: Settings txt_cool3 becomes 35, because the label match ignores letter case.
            string value = request.Command == MDMControlCommand.SetValue ? ConvertColorTemperatureMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, value);
        }
        /// <summary>
        /// For a code of value v (00 to 64, that is 0 to 100), v below 50 gives TXT_WARM(50 - v), v
        /// equal to 50 gives 0, and v above 50 gives TXT_COOL(v - 50). Matching is on the
        /// upper-cased input, so 0a and 0A both give TXT_WARM40. Codes with one or three digits, or
        /// with a value above 64, hit no case and give null.
        /// </summary>
        private static string ConvertColorTemperatureCLIToMDM(string data)
        {
            // Stays null unless a case below matches; the switch has no default, so any unmatched
            // code returns null.
            string _returningValue = null;
            // ToUpper makes the hex letters A to F match in either case; a null data throws
            // NullReferenceException here.
            switch (data.ToUpper())
            {
                // Lowest code, value 0, is the far warm end: 50 - 0 = 50.
                case "00":
                    _returningValue = ("TXT_WARM50");
                    break;
                case "01":
                    _returningValue = ("TXT_WARM49");
                    break;
                case "02":
                    _returningValue = ("TXT_WARM48");
                    break;
                case "03":
                    _returningValue = ("TXT_WARM47");
                    break;
                case "04":
                    _returningValue = ("TXT_WARM46");
                    break;
                case "05":
                    _returningValue = ("TXT_WARM45");
                    break;
                case "06":
                    _returningValue = ("TXT_WARM44");
                    break;
                case "07":
                    _returningValue = ("TXT_WARM43");
                    break;
                case "08":
                    _returningValue = ("TXT_WARM42");
                    break;
                case "09":
                    _returningValue = ("TXT_WARM41");
                    break;
                // First code with a hex letter: 0A is 10, so the label is TXT_WARM40 (50 - 10).
                case "0A":
                    _returningValue = ("TXT_WARM40");
                    break;
                case "0B":
                    _returningValue = ("TXT_WARM39");
                    break;
                case "0C":
                    _returningValue = ("TXT_WARM38");
                    break;
                case "0D":
                    _returningValue = ("TXT_WARM37");
                    break;
                case "0E":
                    _returningValue = ("TXT_WARM36");
                    break;
                case "0F":
                    _returningValue = ("TXT_WARM35");
                    break;
                case "10":
                    _returningValue = ("TXT_WARM34");
                    break;
                case "11":
                    _returningValue = ("TXT_WARM33");
                    break;
                case "12":
                    _returningValue = ("TXT_WARM32");
                    break;
                case "13":
                    _returningValue = ("TXT_WARM31");
                    break;
                case "14":
                    _returningValue = ("TXT_WARM30");
                    break;
                case "15":
                    _returningValue = ("TXT_WARM29");
                    break;
                case "16":
                    _returningValue = ("TXT_WARM28");
                    break;
                case "17":
                    _returningValue = ("TXT_WARM27");
                    break;
                case "18":
                    _returningValue = ("TXT_WARM26");
                    break;
                case "19":
                    _returningValue = ("TXT_WARM25");
                    break;
                // 1A is 1 × 16 + 10 = 26, giving TXT_WARM24 (50 - 26).
                case "1A":
                    _returningValue = ("TXT_WARM24");
                    break;
                case "1B":
                    _returningValue = ("TXT_WARM23");
                    break;
                case "1C":
                    _returningValue = ("TXT_WARM22");
                    break;
                case "1D":
                    _returningValue = ("TXT_WARM21");
                    break;
                case "1E":
                    _returningValue = ("TXT_WARM20");
                    break;
                case "1F":
                    _returningValue = ("TXT_WARM19");
                    break;
                case "20":
                    _returningValue = ("TXT_WARM18");
                    break;
                case "21":
                    _returningValue = ("TXT_WARM17");
                    break;
                case "22":
                    _returningValue = ("TXT_WARM16");
                    break;
                case "23":
                    _returningValue = ("TXT_WARM15");
                    break;
                case "24":
                    _returningValue = ("TXT_WARM14");
                    break;
                case "25":
                    _returningValue = ("TXT_WARM13");
                    break;
                case "26":
                    _returningValue = ("TXT_WARM12");
                    break;
                case "27":
                    _returningValue = ("TXT_WARM11");
                    break;
                case "28":
                    _returningValue = ("TXT_WARM10");
                    break;
                // 29 hex is 41, giving TXT_WARM9. From here the warm labels carry a one-digit
                // number with no leading zero, so a padded TXT_WARM09 would not be recognised by
                // the reverse mapping.
                case "29":
                    _returningValue = ("TXT_WARM9");
                    break;
                case "2A":
                    _returningValue = ("TXT_WARM8"); 
                    break;
                case "2B":
                    _returningValue = ("TXT_WARM7");
                    break;
                case "2C":
                    _returningValue = ("TXT_WARM6");
                    break;
                case "2D":
                    _returningValue = ("TXT_WARM5");
                    break;
                case "2E":
                    _returningValue = ("TXT_WARM4");
                    break;
                case "2F":
                    _returningValue = ("TXT_WARM3");
                    break;
                case "30":
                    _returningValue = ("TXT_WARM2");
                    break;
                // 31 hex is 49, the last warm step: 50 - 49 = 1.
                case "31":
                    _returningValue = ("TXT_WARM1");
                    break;
                // 32 hex is 50, the midpoint of the 0 to 100 code range; it maps to the plain
                // label 0 rather than to a TXT_ label.
                case "32":
                    _returningValue = ("0");
                    break;
                // 33 hex is 51, the first cool step: 51 - 50 = 1.
                case "33":
                    _returningValue = ("TXT_COOL1"); 
                    break;
                case "34":
                    _returningValue = ("TXT_COOL2");
                    break;
                case "35":
                    _returningValue = ("TXT_COOL3");
                    break;
                case "36":
                    _returningValue = ("TXT_COOL4");
                    break;
                case "37":
                    _returningValue = ("TXT_COOL5");
                    break;
                case "38":
                    _returningValue = ("TXT_COOL6");
                    break;
                case "39":
                    _returningValue = ("TXT_COOL7");
                    break;
                case "3A":
                    _returningValue = ("TXT_COOL8");
                    break;
                case "3B":
                    _returningValue = ("TXT_COOL9");
                    break;
                case "3C":
                    _returningValue = ("TXT_COOL10");
                    break;
                case "3D":
                    _returningValue = ("TXT_COOL11");
                    break;
                case "3E":
                    _returningValue = ("TXT_COOL12");
                    break;
                case "3F":
                    _returningValue = ("TXT_COOL13");
                    break;
                case "40":
                    _returningValue = ("TXT_COOL14");
                    break;
                case "41":
                    _returningValue = ("TXT_COOL15");
                    break;
                case "42":
                    _returningValue = ("TXT_COOL16");
                    break;
                case "43":
                    _returningValue = ("TXT_COOL17"); 
                    break;
                case "44":
                    _returningValue = ("TXT_COOL18"); 
                    break;
                case "45":
                    _returningValue = ("TXT_COOL19"); 
                    break;
                case "46":
                    _returningValue = ("TXT_COOL20"); 
                    break;
                case "47":
                    _returningValue = ("TXT_COOL21"); 
                    break;
                case "48":
                    _returningValue = ("TXT_COOL22"); 
                    break;
                case "49":
                    _returningValue = ("TXT_COOL23"); 
                    break;
                case "4A":
                    _returningValue = ("TXT_COOL24"); 
                    break;
                case "4B":
                    _returningValue = ("TXT_COOL25"); 
                    break;
                case "4C":
                    _returningValue = ("TXT_COOL26"); 
                    break;
                case "4D":
                    _returningValue = ("TXT_COOL27"); 
                    break;
                case "4E":
                    _returningValue = ("TXT_COOL28"); 
                    break;
                case "4F":
                    _returningValue = ("TXT_COOL29"); 
                    break;
                // 50 hex is 80, giving TXT_COOL30 (80 - 50); this code 50 is hex, unlike the
                // decimal midpoint 50, whose code is 32.
                case "50":
                    _returningValue = ("TXT_COOL30"); 
                    break;
                case "51":
                    _returningValue = ("TXT_COOL31"); 
                    break;
                case "52":
                    _returningValue = ("TXT_COOL32"); 
                    break;
                case "53":
                    _returningValue = ("TXT_COOL33");
                    break;
                case "54":
                    _returningValue = ("TXT_COOL34"); 
                    break;
                case "55":
                    _returningValue = ("TXT_COOL35"); 
                    break;
                case "56":
                    _returningValue = ("TXT_COOL36"); 
                    break;
                case "57":
                    _returningValue = ("TXT_COOL37"); 
                    break;
                case "58":
                    _returningValue = ("TXT_COOL38"); 
                    break;
                case "59":
                    _returningValue = ("TXT_COOL39"); 
                    break;
                case "5A":
                    _returningValue = ("TXT_COOL40"); 
                    break;
                case "5B":
                    _returningValue = ("TXT_COOL41"); 
                    break;
                case "5C":
                    _returningValue =  ("TXT_COOL42"); 
                    break;
                case "5D":
                    _returningValue = ("TXT_COOL43"); 
                    break;
                case "5E":
                    _returningValue = ("TXT_COOL44"); 
                    break;
                case "5F":
                    _returningValue = ("TXT_COOL45"); 
                    break;
                case "60":
                    _returningValue = ("TXT_COOL46"); 
                    break;
                case "61":
                    _returningValue = ("TXT_COOL47"); 
                    break;
                case "62":
                    _returningValue = ("TXT_COOL48"); 
                    break;
                case "63":
                    _returningValue = ("TXT_COOL49"); 
                    break;
                // 64 hex is 100, the far cool end and the highest code with a case: 100 - 50 = 50.
                case "64":
                    _returningValue = ("TXT_COOL50"); 
                    break;

            }
            // Returns the matched label, or null for any code outside 00 to 64.
            return _returningValue;
        }

        /// <summary>
        /// Inverse of the code-to-label mapping: TXT_WARMn gives 50 - n, 0 gives 50 and TXT_COOLn
        /// gives 50 + n, each written as two uppercase hex digits. Each label produced by the
        /// reverse mapping comes back to its own code. Input is upper-cased before every
        /// comparison, so txt_warm7 and TXT_WARM7 are equivalent; TXT_WARM0, TXT_COOL51 or a
        /// zero-padded TXT_WARM07 fall through every branch and give null.
        /// </summary>
        private static string ConvertColorTemperatureMDMToCLI(string data)
        {
            // Null is the result whenever no branch below matches, since the chain has no final
            // else.
            String _returningValue = null;
            // Branches are tested top to bottom, so TXT_WARM50 is found after one comparison and
            // TXT_COOL50 only after all 101; each comparison calls ToUpper on data again, and a
            // null data throws NullReferenceException on the first one.
            if (data.ToUpper() == ("TXT_WARM50"))
            {
                // TXT_WARM50 is 50 - 50 = 0, written with a leading zero as 00 so every code has
                // two characters.
                _returningValue = ("00");
            }
            else if (data.ToUpper() == ("TXT_WARM49"))
            {
                _returningValue = ("01");
            }
            else if (data.ToUpper() == ("TXT_WARM48"))
            {
                _returningValue =  ("02");
            }
            else if (data.ToUpper() == ("TXT_WARM47"))
            {
                _returningValue = ("03");
            }
            else if (data.ToUpper() == ("TXT_WARM46"))
            {
                _returningValue = ("04");
            }
            else if (data.ToUpper() == ("TXT_WARM45"))
            {
                _returningValue =  ("05");
            }
            else if (data.ToUpper() == ("TXT_WARM44"))
            {
                _returningValue =  ("06");
            }
            else if (data.ToUpper() == ("TXT_WARM43"))
            {
                _returningValue =  ("07");
            }
            else if (data.ToUpper() == ("TXT_WARM42"))
            {
                _returningValue =  ("08");
            }
            else if (data.ToUpper() == ("TXT_WARM41"))
            {
                _returningValue =  ("09");
            }
            else if (data.ToUpper() == ("TXT_WARM40"))
            {
                // TXT_WARM40 is 50 - 40 = 10, written as hex 0A; the codes use uppercase A to F.
                _returningValue =  ("0A");
            }
            else if (data.ToUpper() == ("TXT_WARM39"))
            {
                _returningValue =  ("0B");
            }
            else if (data.ToUpper() == ("TXT_WARM38"))
            {
                _returningValue =  ("0C");
            }
            else if (data.ToUpper() == ("TXT_WARM37"))
            {
                _returningValue =  ("0D");
            }
            else if (data.ToUpper() == ("TXT_WARM36"))
            {
                _returningValue =  ("0E");
            }
            else if (data.ToUpper() == ("TXT_WARM35"))
            {
                _returningValue =  ("0F");
            }
            else if (data.ToUpper() == ("TXT_WARM34"))
            {
                _returningValue =  ("10");
            }
            else if (data.ToUpper() == ("TXT_WARM33"))
            {
                _returningValue =  ("11");
            }
            else if (data.ToUpper() == ("TXT_WARM32"))
            {
                _returningValue =  ("12");
            }
            else if (data.ToUpper() == ("TXT_WARM31"))
            {
                _returningValue =  ("13");
            }
            else if (data.ToUpper() == ("TXT_WARM30"))
            {
                _returningValue =  ("14");
            }
            else if (data.ToUpper() == ("TXT_WARM29"))
            {
                _returningValue = ("15");
            }
            else if (data.ToUpper() == ("TXT_WARM28"))
            {
                _returningValue =  ("16");
            }
            else if (data.ToUpper() == ("TXT_WARM27"))
            {
                _returningValue =  ("17");
            }
            else if (data.ToUpper() == ("TXT_WARM26"))
            {
                _returningValue =  ("18");
            }
            else if (data.ToUpper() == ("TXT_WARM25"))
            {
                _returningValue =  ("19");
            }
            else if (data.ToUpper() == ("TXT_WARM24"))
            {
                _returningValue =  ("1A");
            }
            else if (data.ToUpper() == ("TXT_WARM23"))
            {
                _returningValue = ("1B");
            }
            else if (data.ToUpper() == ("TXT_WARM22"))
            {
                _returningValue =  ("1C");
            }
            else if (data.ToUpper() == ("TXT_WARM21"))
            {
                _returningValue =  ("1D");
            }
            else if (data.ToUpper() == ("TXT_WARM20"))
            {
                _returningValue =  ("1E");
            }
            else if (data.ToUpper() == ("TXT_WARM19"))
            {
                // TXT_WARM19 is 50 - 19 = 31, which in two hex digits is 1F.
                _returningValue =  ("1F");
            }
            else if (data.ToUpper() == ("TXT_WARM18"))
            {
                _returningValue =  ("20");
            }
            else if (data.ToUpper() == ("TXT_WARM17"))
            {
                _returningValue =  ("21");
            }
            else if (data.ToUpper() == ("TXT_WARM16"))
            {
                _returningValue =  ("22");
            }
            else if (data.ToUpper() == ("TXT_WARM15"))
            {
                _returningValue =  ("23");
            }
            else if (data.ToUpper() == ("TXT_WARM14"))
            {
                _returningValue =  ("24");
            }
            else if (data.ToUpper() == ("TXT_WARM13"))
            {
                _returningValue =  ("25");
            }
            else if (data.ToUpper() == ("TXT_WARM12"))
            {
                _returningValue =  ("26");
            }
            else if (data.ToUpper() == ("TXT_WARM11"))
            {
                _returningValue =  ("27");
            }
            else if (data.ToUpper() == ("TXT_WARM10"))
            {
                _returningValue =  ("28");
            }
            else if (data.ToUpper() == ("TXT_WARM9"))
            {
                // TXT_WARM9 is 50 - 9 = 41, hex 29; the input label must have no leading zero on
                // the number to match.
                _returningValue =  ("29");
            }
            else if (data.ToUpper() == ("TXT_WARM8"))
            {
                _returningValue =  ("2A");
            }
            else if (data.ToUpper() == ("TXT_WARM7"))
            {
                _returningValue =  ("2B");
            }
            else if (data.ToUpper() == ("TXT_WARM6"))
            {
                _returningValue =  ("2C");
            }
            else if (data.ToUpper() == ("TXT_WARM5"))
            {
                _returningValue =  ("2D");
            }
            else if (data.ToUpper() == ("TXT_WARM4"))
            {
                _returningValue =  ("2E");
            }
            else if (data.ToUpper() == ("TXT_WARM3"))
            {
                _returningValue =  ("2F");
            }
            else if (data.ToUpper() == ("TXT_WARM2"))
            {
                _returningValue =  ("30");
            }
            else if (data.ToUpper() == ("TXT_WARM1"))
            {
                _returningValue =  ("31");
            }
            else if (data.ToUpper() == ("0"))
            {
                // The midpoint label 0 is value 50, hex 32. Only the exact string 0 matches here,
                // so 00 or +0 give null.
                _returningValue =  ("32");
            }
            else if (data.ToUpper() == ("TXT_COOL1"))
            {
                // TXT_COOL1 is 50 + 1 = 51, hex 33, the first code above the midpoint.
                _returningValue =  ("33");
            }
            else if (data.ToUpper() == ("TXT_COOL2"))
            {
                _returningValue =  ("34");
            }
            else if (data.ToUpper() == ("TXT_COOL3"))
            {
                _returningValue =  ("35");
            }
            else if (data.ToUpper() == ("TXT_COOL4"))
            {
                _returningValue =  ("36");
            }
            else if (data.ToUpper() == ("TXT_COOL5"))
            {
                _returningValue =  ("37");
            }
            else if (data.ToUpper() == ("TXT_COOL6"))
            {
                _returningValue = ("38");
            }
            else if (data.ToUpper() == ("TXT_COOL7"))
            {
                _returningValue =  ("39");
            }
            else if (data.ToUpper() == ("TXT_COOL8"))
            {
                _returningValue =  ("3A");
            }
            else if (data.ToUpper() == ("TXT_COOL9"))
            {
                _returningValue =  ("3B");
            }
            else if (data.ToUpper() == ("TXT_COOL10"))
            {
                // TXT_COOL10 is 50 + 10 = 60, which is 3 × 16 + 12, hex 3C.
                _returningValue =  ("3C");
            }
            else if (data.ToUpper() == ("TXT_COOL11"))
            {
                _returningValue =  ("3D");
            }
            else if (data.ToUpper() == ("TXT_COOL12"))
            {
                _returningValue =  ("3E");
            }
            else if (data.ToUpper() == ("TXT_COOL13"))
            {
                _returningValue =  ("3F");
            }
            else if (data.ToUpper() == ("TXT_COOL14"))
            {
                _returningValue =  ("40");
            }
            else if (data.ToUpper() == ("TXT_COOL15"))
            {
                _returningValue =  ("41");
            }
            else if (data.ToUpper() == ("TXT_COOL16"))
            {
                _returningValue =  ("42");
            }
            else if (data.ToUpper() == ("TXT_COOL17"))
            {
                _returningValue =  ("43");
            }
            else if (data.ToUpper() == ("TXT_COOL18"))
            {
                _returningValue =  ("44");
            }
            else if (data.ToUpper() == ("TXT_COOL19"))
            {
                _returningValue =  ("45");
            }
            else if (data.ToUpper() == ("TXT_COOL20"))
            {
                _returningValue =  ("46");
            }
            else if (data.ToUpper() == ("TXT_COOL21"))
            {
                _returningValue =  ("47");
            }
            else if (data.ToUpper() == ("TXT_COOL22"))
            {
                _returningValue =  ("48");
            }
            else if (data.ToUpper() == ("TXT_COOL23"))
            {
                _returningValue =  ("49");
            }
            else if (data.ToUpper() == ("TXT_COOL24"))
            {
                _returningValue =  ("4A");
            }
            else if (data.ToUpper() == ("TXT_COOL25"))
            {
                _returningValue =  ("4B");
            }
            else if (data.ToUpper() == ("TXT_COOL26"))
            {
                _returningValue =  ("4C");
            }
            else if (data.ToUpper() == ("TXT_COOL27"))
            {
                _returningValue =  ("4D");
            }
            else if (data.ToUpper() == ("TXT_COOL28"))
            {
                _returningValue =  ("4E");
            }
            else if (data.ToUpper() == ("TXT_COOL29"))
            {
                _returningValue =  ("4F");
            }
            else if (data.ToUpper() == ("TXT_COOL30"))
            {
                // TXT_COOL30 is 50 + 30 = 80, hex 50; that hex 50 is a different value from the
                // decimal midpoint 50, whose code is 32.
                _returningValue =  ("50");
            }
            else if (data.ToUpper() == ("TXT_COOL31"))
            {
                _returningValue =  ("51");
            }
            else if (data.ToUpper() == ("TXT_COOL32"))
            {
                _returningValue =  ("52");
            }
            else if (data.ToUpper() == ("TXT_COOL33"))
            {
                _returningValue =  ("53");
            }
            else if (data.ToUpper() == ("TXT_COOL34"))
            {
                _returningValue =  ("54");
            }
            else if (data.ToUpper() == ("TXT_COOL35"))
            {
                _returningValue =  ("55");
            }
            else if (data.ToUpper() == ("TXT_COOL36"))
            {
                _returningValue =  ("56");
            }
            else if (data.ToUpper() == ("TXT_COOL37"))
            {
                _returningValue =  ("57");
            }
            else if (data.ToUpper() == ("TXT_COOL38"))
            {
                _returningValue =  ("58");
            }
            else if (data.ToUpper() == ("TXT_COOL39"))
            {
                _returningValue =  ("59");
            }
            else if (data.ToUpper() == ("TXT_COOL40"))
            {
                _returningValue =  ("5A");
            }
            else if (data.ToUpper() == ("TXT_COOL41"))
            {
                _returningValue =  ("5B");
            }
            else if (data.ToUpper() == ("TXT_COOL42"))
            {
                _returningValue =  ("5C");
            }
            else if (data.ToUpper() == ("TXT_COOL43"))
            {
                _returningValue =  ("5D");
            }
            else if (data.ToUpper() == ("TXT_COOL44"))
            {
                _returningValue =  ("5E");
            }
            else if (data.ToUpper() == ("TXT_COOL45"))
            {
                _returningValue =  ("5F");
            }
            else if (data.ToUpper() == ("TXT_COOL46"))
            {
                _returningValue =  ("60");
            }
            else if (data.ToUpper() == ("TXT_COOL47"))
            {
                _returningValue =  ("61");
            }
            else if (data.ToUpper() == ("TXT_COOL48"))
            {
                _returningValue =  ("62");
            }
            else if (data.ToUpper() == ("TXT_COOL49"))
            {
                _returningValue =  ("63");
            }
            else if (data.ToUpper() == ("TXT_COOL50"))
            {
                // TXT_COOL50 is 50 + 50 = 100, hex 64, the highest code produced.
                _returningValue =  ("64");
            }
            // Returns the hex code, or null if the label matched none of the 101 branches.
            return _returningValue;
        }

        /// <summary>
        /// Lists the 101 labels from TXT_WARM50 through 0 to TXT_COOL50, in the same order as the
        /// codes of the two conversion methods, so position i holds the label whose code is i in
        /// hex: position 0 is TXT_WARM50 (00), position 50 is 0 (32), position 100 is TXT_COOL50
        /// (64). Every entry has a branch in ConvertColorTemperatureMDMToCLI, so a label picked
        /// from this list converts to a non-null code.
        /// </summary>
        public static List<string> AddParameters()
        {
            // A new list is built on each call, so a caller may change the one it receives without
            // affecting later calls.
            return new List<string>
                {
                    ("TXT_WARM50"),
                    ("TXT_WARM49"),
                    ("TXT_WARM48"),
                    ("TXT_WARM47"),
                    ("TXT_WARM46"),
                    ("TXT_WARM45"),
                    ("TXT_WARM44"),
                    ("TXT_WARM43"),
                    ("TXT_WARM42"),
                    ("TXT_WARM41"),
                    ("TXT_WARM40"),
                    ("TXT_WARM39"),
                    ("TXT_WARM38"),
                    ("TXT_WARM37"),
                    ("TXT_WARM36"),
                    ("TXT_WARM35"),
                    ("TXT_WARM34"),
                    ("TXT_WARM33"),
                    ("TXT_WARM32"),
                    ("TXT_WARM31"),
                    ("TXT_WARM30"),
                    ("TXT_WARM29"),
                    ("TXT_WARM28"),
                    ("TXT_WARM27"),
                    ("TXT_WARM26"),
                    ("TXT_WARM25"),
                    ("TXT_WARM24"),
                    ("TXT_WARM23"),
                    ("TXT_WARM22"),
                    ("TXT_WARM21"),
                    ("TXT_WARM20"),
                    ("TXT_WARM19"),
                    ("TXT_WARM18"),
                    ("TXT_WARM17"),
                    ("TXT_WARM16"),
                    ("TXT_WARM15"),
                    ("TXT_WARM14"),
                    ("TXT_WARM13"),
                    ("TXT_WARM12"),
                    ("TXT_WARM11"),
                    ("TXT_WARM10"),
                    ("TXT_WARM9"),
                    ("TXT_WARM8"),
                    ("TXT_WARM7"),
                    ("TXT_WARM6"),
                    ("TXT_WARM5"),
                    ("TXT_WARM4"),
                    ("TXT_WARM3"),
                    ("TXT_WARM2"),
                    ("TXT_WARM1"),
                    ("0"),
                    ("TXT_COOL1"),
                    ("TXT_COOL2"),
                    ("TXT_COOL3"),
                    ("TXT_COOL4"),
                    ("TXT_COOL5"),
                    ("TXT_COOL6"),
                    ("TXT_COOL7"),
                    ("TXT_COOL8"),
                    ("TXT_COOL9"),
                    ("TXT_COOL10"),
                    ("TXT_COOL11"),
                    ("TXT_COOL12"),
                    ("TXT_COOL13"),
                    ("TXT_COOL14"),
                    ("TXT_COOL15"),
                    ("TXT_COOL16"),
                    ("TXT_COOL17"),
                    ("TXT_COOL18"),
                    ("TXT_COOL19"),
                    ("TXT_COOL20"),
                    ("TXT_COOL21"),
                    ("TXT_COOL22"),
                    ("TXT_COOL23"),
                    ("TXT_COOL24"),
                    ("TXT_COOL25"),
                    ("TXT_COOL26"),
                    ("TXT_COOL27"),
                    ("TXT_COOL28"),
                    ("TXT_COOL29"),
                    ("TXT_COOL30"),
                    ("TXT_COOL31"),
                    ("TXT_COOL32"),
                    ("TXT_COOL33"),
                    ("TXT_COOL34"),
                    ("TXT_COOL35"),
                    ("TXT_COOL36"),
                    ("TXT_COOL37"),
                    ("TXT_COOL38"),
                    ("TXT_COOL39"),
                    ("TXT_COOL40"),
                    ("TXT_COOL41"),
                    ("TXT_COOL42"),
                    ("TXT_COOL43"),
                    ("TXT_COOL44"),
                    ("TXT_COOL45"),
                    ("TXT_COOL46"),
                    ("TXT_COOL47"),
                    ("TXT_COOL48"),
                    ("TXT_COOL49"),
                    ("TXT_COOL50")    
                };
        }

        /// <summary>
        /// Returns a list holding one inner list, the label choices for the request's platform.
        /// Platforms 00, 01, 02, 05, 06 and 07, any platform req.iswebOSModel accepts, and every
        /// other unlisted code get the full 101-label list. Platform 04 gets a null inner list,
        /// provided iswebOSModel did not already accept it, since that test runs first. Example:
        /// Platform 05 yields a single list of the 101 labels; Platform 04 yields a list whose only
        /// element is null. req and req.Platform must be non-null, because Platform.Equals is
        /// called on the first test.
        /// </summary>
        public static object GetParameters(MDMControlRequest req)
        {
            // Receives exactly one element at the end, whichever branch ran.
            IList<IList<string>> parameters = new List<IList<string>>();
            // Starts as an empty list; each branch below assigns it, with the label list or, for
            // 04, with null.
            IList<string> listParameters = new List<string>();

            // Equals is an exact, case-sensitive string comparison, so a platform code such as 0
            // or 00 with surrounding spaces does not match 00.
            if (req.Platform.Equals("00"))
            {
                listParameters = AddParameters();
            }
            else if (req.Platform.Equals("01") || req.Platform.Equals("02") || req.Platform.Equals("06") || req.Platform.Equals("07") || req.iswebOSModel(req.Platform))
            {
                // For the 01, 02, 06, 07 and webOS group, an exception while building the list is
                // caught and discarded, leaving the empty list from above in place.
                try
                {
                    if (req != null)
                    {
                        listParameters = AddParameters();
                    }

                }
                catch (Exception) { }
            }
            else if (req.Platform.Equals("04"))
            {
                // The only branch that yields null instead of labels; callers then receive a list
                // whose single entry is null.
                listParameters = null;
            } 
            else if (req.Platform.Equals("05"))
            {
                // Platform 05 gets the same full list as the final branch.
                try
                {
                    listParameters = AddParameters();
                }
                catch (Exception) { }
            }
            else
            {
                // Any platform not matched above, such as 03, gets the full list; if iswebOSModel
                // accepted it, it already got the same list in that branch.
                try
                {
                    listParameters = AddParameters();
                }
                catch (Exception) { }
            }

            // For platform 04 this adds a null element, so the outer list always has one entry but
            // that entry may be null.
            parameters.Add(listParameters);
            // Returned as object; a caller has to cast it back to the nested IList<IList<string>>
            // shape to read the labels.
            return parameters;
        }
    }
}
