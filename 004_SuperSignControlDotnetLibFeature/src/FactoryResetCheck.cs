/*
 * Sends the factory reset check command "tn" through Helper.HandleRequest. For SetValue it
 * converts an on/off label to "01" or "00", and it sends "ff" for any other command. GetParameters
 * offers the two fixed labels.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
	public class FactoryResetCheck
	{

		private static string _commandCode = "tn";

		public static string HandleRequest(MDMControlRequest request)
		{
			string cliData = request.Command == MDMControlCommand.SetValue ? ConvertResetMDMToCLI(request.Settings) : "ff";
			return Helper.HandleRequest(request, _commandCode, cliData);
		}

		private static string ConvertResetCLIToMDM(string data)
		{
			string value = null;

			switch(data.ToUpper())
			{
				case "00":
					value = "TXT_OFF";
					break;
				case "01":
					value = "TXT_ON";
					break;
			}

			return value;
		}

		/// <summary>
		/// Comparison ignores case; any other label returns null, which is then passed on as the
		/// data, and a null Settings throws at ToUpper.
		/// </summary>
		private static string ConvertResetMDMToCLI(string data)
		{
			string value = null;

			if(data.ToUpper() == "TXT_ON")
				value = "01";
			else if (data.ToUpper() == "TXT_OFF")
				value = "00";

			return value;
		}
		public static object GetParameters(MDMControlRequest req) {
			List<IList<string>> parameters = new List<IList<string>>();
			IList<string> values = new List<string>();
			values.Add("TXT_ON");
			values.Add("TXT_OFF");
			parameters.Add(values);
			return parameters;
		}
	}
}
