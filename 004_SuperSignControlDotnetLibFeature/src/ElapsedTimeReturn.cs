/*
 * Handles the elapsed time return command "dl" as a read-only feature through
 * Helper.HandleRequest. Only non-SetValue requests get through, and they send "ff", because the
 * set conversion always throws.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;

namespace SuperSignControl.DotnetLib.Features
{
	public class ElapsedTimeReturn
	{

		private static string _commandCode = "dl";

		public static string HandleRequest(MDMControlRequest request)
		{
			// The conditional evaluates the converter only for SetValue, so a set request throws
			// NotSupportedException before Helper is called.
			string cliData = request.Command == MDMControlCommand.SetValue ? ConvertElapsedTimeReturnMDMToCLI(request.Settings) : "ff";
			return Helper.HandleRequest(request, _commandCode, cliData);
		}

		private static string ConvertElapsedTimeReturnCLIToMDM(string data)
		{
			return data;
		}

		private static string ConvertElapsedTimeReturnMDMToCLI(string data)
		{
			// Currently not supporting setting on this feature so default to reporting command request error
			throw new NotSupportedException();
		}


		/// <summary>
		/// Returns one empty list, because no settable values are offered.
		/// </summary>
		public static object GetParameters(MDMControlRequest req) {
			List<IList<string>> parameters = new List<IList<string>>();
			IList<string> minMax = new List<string>();
			parameters.Add(minMax);
			return parameters;
		}

	}
}
