/*
 * Translates reset actions between labels and two-digit "fk" data codes, and reports which reset
 * options a model offers. HandleRequest turns a set request's label into its code, or uses "ff"
 * for any other command, and passes both codes to Helper.HandleRequest. GetParameters reads the
 * model's .cmd file and keeps only the factory-reset option from the codes on its "fk:" line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using ControlLibrary_DOTNET.Common;
using ControlLibrary_DOTNET.DriverHelper;


namespace ControlLibrary_DOTNET.Features
{
    public class Reset
    {
        private static string _commandCode = "fk";

        public static string HandleRequest(MDMControlRequest request)
        {
            string _dataCode = request.Command == MDMControlCommand.SetValue ? ConvertResetMDMToCLI(request.Settings) : "ff";
            return Helper.HandleRequest(request, _commandCode, _dataCode);
        }

		/// <summary>
		/// Maps a two-character code, case-insensitively, to its label; any other code gives null.
		/// </summary>
		private static string ConvertResetCLIToMDM(string data)
        {
            switch (data.ToUpper())
            {
                case "00": return "TXT_PICTURE_RESET";
				case "01": return "TXT_SCREEN_RESET";
				case "02": return "TXT_FACTORY_RESET";
				case "03": return "TXT_AUDIO_RESET";
            }

            return null;
        }

		/// <summary>
		/// Inverse of ConvertResetCLIToMDM; the label is compared upper-cased, so "txt_audio_reset"
		/// gives "03", and an unknown label gives null.
		/// </summary>
		private static string ConvertResetMDMToCLI(string data)
        {
            if (data.ToUpper() == "TXT_PICTURE_RESET") return "00";
			if (data.ToUpper() == "TXT_SCREEN_RESET") return "01";
			if (data.ToUpper() == "TXT_FACTORY_RESET") return "02";
			if (data.ToUpper() == "TXT_AUDIO_RESET") return "03";

            return null;
        }

        public static object GetParameters(MDMControlRequest req)
        {
            IList<IList<string>> settings = new List<IList<string>>();
            IList<string> reset = new List<string>();

            try
            {
                string ModelIDFilePath = Environment.CurrentDirectory + "\\cmd";
                using (StreamReader file = new StreamReader(ModelIDFilePath + "\\" + req.ModelName + ".cmd"))
                {
                string line;
                while ((line = file.ReadLine()) != null)
                {
                    if (line.Contains("fk:"))
                    {
                        StringBuilder sb = new StringBuilder();
                        string[] split;
                        string SplitStr = "", ReceivedString;

                        char[] splitVal = { ':' };
                        // Example: "fk:000102" splits into "fk" and "000102"; the loop keeps the
                        // last odd-indexed piece, so "a:b:c:d" would keep "d".
                        split = line.Split(splitVal);
                        for (int i = 0; i < split.Length; i++)
                        {
                            if (i % 2 != 0)
                                SplitStr = split[i];
                        }

                        // An NA value stops the search and makes the single entry in settings null
                        // instead of a list.
                        if (SplitStr.Contains("NA"))
                        {
                            reset = null;
                            break;
                        }

                        sb.Append(SplitStr);
                        ReceivedString = sb.ToString();

                        // Walks the codes two characters at a time; for "000102" only "02" maps to
                        // TXT_FACTORY_RESET, so the list gets that one label.
                        for (int index = 0; index < sb.Length; index += 2)
                        {
                            if(ConvertResetCLIToMDM(ReceivedString.Substring(index, 2)).Contains("TXT_FACTORY_RESET"))
							reset.Add(ConvertResetCLIToMDM(ReceivedString.Substring(index, 2)));
                        }

                        // Only the first line containing "fk:" is used.
                        break;
                    }
                }
                }
            }
            catch
            { }

            // Exceptions are swallowed, so a missing .cmd file yields one empty list.
            settings.Add(reset);
            return settings;
        }

    }
}
