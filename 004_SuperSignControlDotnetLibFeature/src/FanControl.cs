/*
 * Sends the fan control command "do" through Helper.HandleRequest, mapping TXT_AUTO, TXT_ON and
 * TXT_MANUAL to "00", "01" and "02" for SetValue. GetParameters offers those labels only to five
 * named models.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
	public class FanControl
	{

		private static string _commandCode = "do";

		public static string HandleRequest(MDMControlRequest request)
		{
			string cliData = request.Command == MDMControlCommand.SetValue ? ConvertFANControlMDMToCLI(request.Settings) : "ff";
			return Helper.HandleRequest(request, _commandCode, cliData);
		}

		private static string ConvertFANControlCLIToMDM(string data)
		{
			string value = null;

			switch (data.ToUpper())
			{
				case "00":
					value = "TXT_AUTO";
					break;
				case "01":
					value = "TXT_ON";
					break;
				case "02":
					value = "TXT_MANUAL";
					break;
			}

			return value;
		}

		/// <summary>
		/// Ignores case; an unmatched label returns null.
		/// </summary>
		private static string ConvertFANControlMDMToCLI(string data)
		{
			string value = null;

			if (data.ToUpper() == "TXT_AUTO")
				value = "00";
			else if (data.ToUpper() == "TXT_ON")
				value = "01";
			else if (data.ToUpper() == "TXT_MANUAL")
				value = "02";

			return value;
		}

		public static object GetParameters(MDMControlRequest req) {
			List<IList<string>> parameters = new List<IList<string>>();
			IList<string> values = new List<string>();

			// The names must match exactly; any other model, including a null name, gets one empty
			// list rather than null.
			if ((req.ModelName == "55WV70MS") || (req.ModelName == "55WV70BS") || (req.ModelName == "55WV70MD") || (req.ModelName == "47WV50MS") || (req.ModelName == "55LV77A"))
			{
				values.Add("TXT_AUTO");
				values.Add("TXT_ON");
				values.Add("TXT_MANUAL");
			}

			parameters.Add(values);
			return parameters;

		}
	}
}
