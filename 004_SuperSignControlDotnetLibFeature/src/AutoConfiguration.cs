/*
 * Handles the auto-configuration command ju, whose only value is TXT_SET with code 01.
 * HandleRequest rejects GetValue, converts a SetValue's Settings and passes the result to
 * Helper.HandleRequest for framing. GetParameters reads the model's .cmd file and returns one
 * inner list of the offered names, or null when the file marks the feature NA.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SuperSignControl.DotnetLib.Common;
using System.IO;
using SuperSignControl.DotnetLib.DriverHelper;
using System.Net.Sockets;

namespace SuperSignControl.DotnetLib.Features
{
    public class AutoConfiguration
    {
        private static string _commandCode = "ju";

        #region For the Development Function.

        public static string HandleRequest(MDMControlRequest request)
        {
            // GetValue is refused before anything is built; any command other than GetValue and
            // SetValue still sends "ff".
            if(request.Command == MDMControlCommand.GetValue)
            {
                throw new NotSupportedException();
            }
            string cliData;
          
                if (request.Command == MDMControlCommand.SetValue)
                    cliData = ConvertAutoConfigMDMToCLI(request.Settings);
                else
                    cliData = "ff";
               return     Helper.HandleRequest(request, _commandCode, cliData); 
          }

        /// <summary>
        /// Only code 01 maps to a name; any other code gives null, which GetParameters adds to its
        /// list as is.
        /// </summary>
        private static string ConvertAutoConfigCLIToMDM(string data)
        {
            string str = null;
            switch (data.ToUpper())
            {
                case "01":
                    str = "TXT_SET";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Only TXT_SET, in any letter case, maps to 01; any other name gives null.
        /// </summary>
        private static string ConvertAutoConfigMDMToCLI(string data)
        {
            string str = null;
            if (data.ToUpper() == "TXT_SET") { str = "01"; }
         

            return str;
        }




        #endregion

        #region For the OSD Function.

        public static object GetParameters(MDMControlRequest request)
        {
            IList<IList<string>> listOfLists = new List<IList<string>>();
            IList<string> items = new List<string>();

            try
            {
                StreamReader strmrdr = new StreamReader((System.IO.Directory.GetCurrentDirectory() + "\\cmd") + "\\" + request.ModelName + ".cmd");
                string linestr;

                // The using block disposes the reader when the loop ends or throws.
                using (strmrdr)
                while ((linestr = strmrdr.ReadLine()) != null)
                {
                    if (linestr.Contains("ju:"))
                    {
                        string data = "";

                        var splitstr = new[] { ':' };
                        char[] delimiters = splitstr;
                        string[] split = linestr.Split(delimiters);
                        for (int i = 0; i < split.Length; ++i)
                            if ((i % 2) != 0)
                                data = split[i];
                        // Data containing NA sets items to null. A later ju line with codes would
                        // then throw on items.Add, and the catch below keeps the null.
                        if (data.Contains("NA"))
                        {
                            items = null;

                        }
                        else
                        {
                            // Each two-character pair is converted without filtering, so "01"
                            // yields TXT_SET. An odd-length string throws into the catch below.
                            for (int j = 0; j < data.Length; j += 2)
                            {
                                string str = data.Substring(j, 2);

                                items.Add(ConvertAutoConfigCLIToMDM(str));
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Exactly one entry is added: the names, an empty list when no ju line exists, or
            // null.
            listOfLists.Add(items);
            return listOfLists;
        }
        #endregion

    }
}
