/*
 * Converts the energy saving setting between the codes 00 to 05 and their labels, and sends
 * command "jq" with the result through Helper.HandleRequest. GetParameters reads the model's .cmd
 * file to find which codes that model supports. It turns each one into a label with the same
 * table, so the two conversion methods have to stay in step.
 */
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;
using System;
using System.Collections.Generic;
using System.IO;


namespace SuperSignControl.DotnetLib.Features
{
	public class EnergySaving
	{
		private static string _commandCode = "jq";
		private static Dictionary<string, string> _cachedValue = new Dictionary<string, string>();

		public static string HandleRequest(MDMControlRequest request)
		{
			// Non-SetValue requests send "ff"; an unknown label converts to null.
			string cliData = (request.Command == MDMControlCommand.SetValue) ? ConvertEnergySavingMDMToCLI(request.Settings) : "ff";
			return Helper.HandleRequest(request, _commandCode, cliData);
		}

		private static string ConvertEnergySavingCLIToMDM(string data)
		{
			string value = null;

			switch (data.ToUpper())
			{
				case "00":
					value = "TXT_OFF";
					break;
				case "01":
					value = "TXT_ENERGY_SAVING_MINIMUM";
					break;
				case "02":
					value = "TXT_ENERGY_SAVING_MEDIUM";
					break;
				case "03":
					value = "TXT_ENERGY_SAVING_MAXIMUM";
					break;
				case "04":
					value = "TXT_AUTO";
					break;
				case "05":
					value = "TXT_SCREEN_OFF";
					break;
			}

			return value;
		}

		private static string ConvertEnergySavingMDMToCLI(string data)
		{
			string value = null;

			if (data.ToUpper() == "TXT_OFF")
				value = "00";
			else if (data.ToUpper() == "TXT_ENERGY_SAVING_MINIMUM")
				value = "01";
			else if (data.ToUpper() == "TXT_ENERGY_SAVING_MEDIUM")
				value = "02";
			else if (data.ToUpper() == "TXT_ENERGY_SAVING_MAXIMUM")
				value = "03";
			else if (data.ToUpper() == "TXT_AUTO")
				value = "04";
			else if (data.ToUpper() == "TXT_SCREEN_OFF")
				value = "05";

			return value;
		}

		public static object GetParameters(MDMControlRequest req)
		{
			IList<IList<string>> parameters = new List<IList<string>>();
			IList<string> values = new List<string>();
			// Any failure inside is swallowed, such as a missing .cmd file, an odd-length range or
			// a matching line after an "NA" match. Whatever was collected up to that point is
			// returned.
			try
			{
				var fileLocation = Directory.GetCurrentDirectory() + @"\" + "cmd" + @"\" + req.ModelName + ".cmd";
				using (StreamReader sr = new StreamReader(fileLocation))
				{
					string line;
					while ((line = sr.ReadLine()) != null)
					{
						if (line.Contains("jq:"))
						{
							string range = "";

							char[] delimiter = new char[] { ':' };
							// Splits on colons and keeps the segment at the last odd index, so
							// "jq:000104" gives the range "000104".
							var output = line.Split(delimiter);
							for (int i = 0; i < output.Length; i++)
							{
								if (i % 2 != 0)
								{
									range = output[i];
								}
							}
							// An "NA" range puts a null entry in the result.
							if (range.Contains("NA"))
							{
								values = null;
							}
							else
							{
								for (int i = 0; i < range.Length; i += 2)
								{
									// Example: the range "000104" gives TXT_OFF,
									// TXT_ENERGY_SAVING_MINIMUM, TXT_AUTO; an unknown pair adds
									// null.
									values.Add(ConvertEnergySavingCLIToMDM(range.Substring(i, 2)));
								}
							}
						}
					}
				}
			}
			catch
			{
			}
			parameters.Add(values);
			return parameters;


		}
	}
}
