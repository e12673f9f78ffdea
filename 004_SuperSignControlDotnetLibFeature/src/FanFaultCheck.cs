/*
 * Reads the fan fault status with command "dw" through Helper.HandleRequest. Setting is not
 * supported, so a SetValue request throws NotSupportedException while cliData is built.
 * GetParameters reads the model's .cmd file and turns each listed two-character code into a status
 * label using one of two tables. The outdoor table serves models whose name contains 72WX70, LX77B
 * or XF, or for which iswebOS30Model returns true; the standard table serves the rest. The same
 * code means different things in each table, so the table choice decides the label.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;
using System.IO;

namespace SuperSignControl.DotnetLib.Features
{
	public class FanFaultCheck
	{

		private static string _commandCode = "dw";

		public static string HandleRequest(MDMControlRequest request)
		{
			string cliData = request.Command == MDMControlCommand.SetValue ? ConvertFanFaultCheckMDMToCLI(request.Settings) : "ff";
			// Matching uses substrings, so any model name containing "XF" takes this branch; a
			// null ModelName throws at Contains.
			if ((request.ModelName.Contains("72WX70")) || (request.ModelName.Contains("LX77B")) || (request.ModelName.Contains("XF"))
				|| (request.iswebOS30Model(request.Platform)))
				return Helper.HandleRequest(request, _commandCode, cliData);
			else
				return Helper.HandleRequest(request, _commandCode, cliData);
		}

		/// <summary>
		/// Standard table: "00" is a fault and "01" is OK, the reverse of the outdoor table, where
		/// "00" is OK.
		/// </summary>
		private static string ConvertFanFaultCheckCLIToMDM(string data)
		{
			string value = null;

			switch (data.ToUpper())
			{
				case "00":
					value = "TXT_FAN_FAULT";
					break;
				case "01":
					value = "TXT_FAN_OK";
					break;
				case "02":
					value = "TXT_NOT_AVAILABLE";
					break;
			}

			return value;
		}

		/// <summary>
		/// Reads only characters 2 and 3 of the data: "0103" gives "03" and TXT_FAIL_3; shorter
		/// data throws ArgumentOutOfRangeException.
		/// </summary>
		private static string ConvertFanFaultCheckCLIToMDMOutdoor(string data)
		{
			data = data.Substring(2, 2);

			string value = null;

			switch (data.ToUpper())
			{
				case "00":
					value = "TXT_FAN_OK";
					break;
				case "01":
					value = "TXT_FAIL_1";
					break;
				case "02":
					value = "TXT_FAIL_2";
					break;
				case "03":
					value = "TXT_FAIL_3";
					break;
				case "04":
					value = "TXT_FAIL_4";
					break;
				case "05":
					value = "TXT_FAIL_5";
					break;
				case "06":
					value = "TXT_FAIL_6";
					break;
				case "07":
					value = "TXT_FAIL_7";
					break;
				case "08":
					value = "TXT_FAIL_8";
					break;
				case "09":
					value = "TXT_FAIL_9";
					break;
				case "0A":
					value = "TXT_FAIL_10";
					break;
			}

			return value;
		}

		/// <summary>
		/// Outdoor table applied to a single pair from the .cmd range; "0a" is upper-cased to match
		/// "0A" and gives TXT_FAIL_10.
		/// </summary>
		private static string ConvertFanFaultCheckParamCLIToMDMOutdoor(string data)
		{

			string value = null;

			switch (data.ToUpper())
			{
				case "00":
					value = "TXT_FAN_OK";
					break;
				case "01":
					value = "TXT_FAIL_1";
					break;
				case "02":
					value = "TXT_FAIL_2";
					break;
				case "03":
					value = "TXT_FAIL_3";
					break;
				case "04":
					value = "TXT_FAIL_4";
					break;
				case "05":
					value = "TXT_FAIL_5";
					break;
				case "06":
					value = "TXT_FAIL_6";
					break;
				case "07":
					value = "TXT_FAIL_7";
					break;
				case "08":
					value = "TXT_FAIL_8";
					break;
				case "09":
					value = "TXT_FAIL_9";
					break;
				case "0A":
					value = "TXT_FAIL_10";
					break;
			}

			return value;
		}

		private static string ConvertFanFaultCheckMDMToCLI(string data)
		{
			// Currently not supporting setting on this feature so default to reporting command request error
			throw new NotSupportedException();
		}

		public static object GetParameters(MDMControlRequest req) {
			IList<IList<string>> parameters = new List<IList<string>>();
			IList<string> values = new List<string>();

			// A missing .cmd file throws from the StreamReader constructor, and nothing here
			// catches it.
			var fileLocation = Directory.GetCurrentDirectory() + @"\" + "cmd" + @"\" + req.ModelName + ".cmd";
			using (StreamReader sr = new StreamReader(fileLocation))
			{
				string line;
				while ((line = sr.ReadLine()) != null)
				{
					if (line.Contains("dw:"))
					{
						string range = "";

						char[] delimiter = new char[] { ':' };
						var output = line.Split(delimiter);
						for (int i = 0; i < output.Length; i++)
						{
							if (i % 2 != 0)
							{
								range = output[i];
							}
						}
						// An "NA" range puts a null entry in the result; a later matching line
						// would then throw on values.Add.
						if (range.Contains("NA"))
						{
							values = null;
						}
						else
						{

							for (int i = 0; i < range.Length; i += 2)
							{
								// The model test runs for every pair. Example: the range "000102"
								// gives TXT_FAN_OK, TXT_FAIL_1, TXT_FAIL_2 on an outdoor model,
								// and TXT_FAN_FAULT, TXT_FAN_OK, TXT_NOT_AVAILABLE on any other
								// model.
								if ((req.ModelName.Contains("72WX70")) || (req.ModelName.Contains("LX77B")) || (req.ModelName.Contains("XF"))
									|| (req.iswebOS30Model(req.Platform)))
								{
									values.Add(ConvertFanFaultCheckParamCLIToMDMOutdoor(range.Substring(i, 2)));
								}
								else
								{
									values.Add(ConvertFanFaultCheckCLIToMDM(range.Substring(i, 2)));
								}
							}
						}

					}
				}
			}
			parameters.Add(values);
			return parameters;

		}

	}
}
