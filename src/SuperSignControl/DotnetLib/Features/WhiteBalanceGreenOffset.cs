/*
 * Builds the value strings for the white balance green offset setting and lists the offsets a
 * model accepts. HandleRequest turns a request into a value string and passes it, with the "sy"
 * code, to Helper.HandleRequest. A read becomes a query ending in "ff". A set turns a decimal
 * setting from 0 to 127 into two hex digits. Both get a "01 " prefix on platform "06" and on
 * models for which iswebOS20Model is true. GetParameters reads the model's .cmd file for its "sy:"
 * entry, decodes a hex minimum and maximum and returns that decimal range, or 0 to 127 when the
 * entry holds "NA". Two switch tables translate between decimal and hex strings, one table for
 * each direction.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using SuperSignControl.DotnetLib.Common;
using SuperSignControl.DotnetLib.DriverHelper;

namespace SuperSignControl.DotnetLib.Features
{
	/// <summary>
	/// Holds no instance state: every member is static, and the only shared value is the command
	/// code below.
	/// </summary>
	public class WhiteBalanceGreenOffset
	{
		/// <summary>
		/// Command code handed to Helper.HandleRequest for both reads and writes; GetParameters
		/// looks for the same token followed by a colon, as the literal "sy:", in the model file.
		/// </summary>
		private static string _commandCode = "sy";
		/// <summary>
		/// Handle Request
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public static string HandleRequest(MDMControlRequest request)
		{
			// SetValue encodes request.Settings; any other command builds the read query. Both
			// paths add the same "01 " prefix for the same platforms, so a set of 64 reaches the
			// helper as "01 40" on platform "06" and as "40" elsewhere.
			string mdmCLIValue = (request.Command == MDMControlCommand.SetValue) ? ConvertWBGreenOffsetChangeModeCLIToMDM(request) : GetWBGreenOffsetChangeModeCLIToMDM(request);
			return Helper.HandleRequest(request, _commandCode, mdmCLIValue);
		}

		/// <summary>
		/// Builds the read query from the platform alone and never looks at Settings: it returns
		/// "01 ff" when the mode prefix applies and "ff" otherwise.
		/// </summary>
		private static string GetWBGreenOffsetChangeModeCLIToMDM(MDMControlRequest data)
		{

			StringBuilder str = new StringBuilder();
			// Platform "06", or a model for which iswebOS20Model returns true, gets a leading mode
			// byte; the space separates it from the value that follows.
			if (data.Platform.Equals("06") || data.iswebOS20Model(data.Platform))
			{
				str.Append(ConvertWhiteBalanceGreenOffsetModeCLIToMDM("ON"));
				str.Append(" ");
			}
			// The value part of a read is always the fixed "ff", whatever the request holds.
			str.Append("ff");
			return str.ToString();
		}

		/// <summary>
		/// convert cli wbgreen offset value 2 mdm value
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private static string ConvertWBGreenOffsetChangeModeCLIToMDM(MDMControlRequest data)
		{

			StringBuilder str = new StringBuilder();
			// Same prefix rule as the read path, so reads and writes to one platform carry the
			// same leading byte.
			if (data.Platform.Equals("06") || data.iswebOS20Model(data.Platform))
			{
				str.Append(ConvertWhiteBalanceGreenOffsetModeCLIToMDM("ON"));
				str.Append(" ");
			}
			// Settings must be plain decimal text from "0" to "127" with no leading zeros or
			// spaces; for example "10" becomes "0A". Any other value makes the lookup return null,
			// which StringBuilder.Append adds as nothing, so the result ends after the "01 "
			// prefix, or is empty when there is no prefix.
			str.Append(ConvertWhiteBalanceGreenOffsetMDMToCLI(data.Settings));
			return str.ToString();
		}

		/// <summary>
		/// convert wbgreen offset mode value 
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private static string ConvertWhiteBalanceGreenOffsetModeCLIToMDM(string data)
		{
			string retValue = null;
			// The comparison ignores case: "on" or "ON" gives "01", "off" gives "00", and any
			// other text gives null. Within this class it is only called with "ON".
			if (data.ToUpper() == "ON")
				retValue = "01";
			else if (data.ToUpper() == "OFF")
				retValue = "00";
			return retValue;
		}

		/// <summary>
		/// convert mdm wbgreen offset value 2 cli value
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private static string ConvertWBGreenOffsetChangeModeMDMToCLI(string data)
		{
			StringBuilder str = new StringBuilder();
			// Strings longer than two characters are read as a mode byte followed by a value, and
			// only characters 2 and 3 are decoded; for example "0140" gives "40" and then "64".
			// Shorter strings are decoded whole, and an undecodable pair gives an empty result.
			if (data.Length > 2)
				str.Append(ConvertWhiteBalanceGreenOffsetCLIToMDM(data.Substring(2, 2)));
			else
				str.Append(ConvertWhiteBalanceGreenOffsetCLIToMDM(data));

			return str.ToString();
		}




		/// <summary>
		/// convert wbgreen offset value 
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private static string ConvertWhiteBalanceGreenOffsetCLIToMDM(string data)
		{
			string retValue = null;
			// Decodes a two-digit hex string from "00" to "7F" into decimal text. For example "3c"
			// becomes "3C" through ToUpper and then "60". Anything else leaves null, including a
			// single digit such as "A" and any pair from "80" up.
			switch (data.ToUpper())
			{

				case "00": retValue = "0"; break;
				case "01": retValue = "1"; break;
				case "02": retValue = "2"; break;
				case "03": retValue = "3"; break;
				case "04": retValue = "4"; break;
				case "05": retValue = "5"; break;
				case "06": retValue = "6"; break;
				case "07": retValue = "7"; break;
				case "08": retValue = "8"; break;
				case "09": retValue = "9"; break;
				case "0A": retValue = "10"; break;
				case "0B": retValue = "11"; break;
				case "0C": retValue = "12"; break;
				case "0D": retValue = "13"; break;
				case "0E": retValue = "14"; break;
				case "0F": retValue = "15"; break;
				case "10": retValue = "16"; break;
				case "11": retValue = "17"; break;
				case "12": retValue = "18"; break;
				case "13": retValue = "19"; break;
				case "14": retValue = "20"; break;
				case "15": retValue = "21"; break;
				case "16": retValue = "22"; break;
				case "17": retValue = "23"; break;
				case "18": retValue = "24"; break;
				case "19": retValue = "25"; break;
				case "1A": retValue = "26"; break;
				case "1B": retValue = "27"; break;
				case "1C": retValue = "28"; break;
				case "1D": retValue = "29"; break;
				case "1E": retValue = "30"; break;
				case "1F": retValue = "31"; break;
				case "20": retValue = "32"; break;
				case "21": retValue = "33"; break;
				case "22": retValue = "34"; break;
				case "23": retValue = "35"; break;
				case "24": retValue = "36"; break;
				case "25": retValue = "37"; break;
				case "26": retValue = "38"; break;
				case "27": retValue = "39"; break;
				case "28": retValue = "40"; break;
				case "29": retValue = "41"; break;
				case "2A": retValue = "42"; break;
				case "2B": retValue = "43"; break;
				case "2C": retValue = "44"; break;
				case "2D": retValue = "45"; break;
				case "2E": retValue = "46"; break;
				case "2F": retValue = "47"; break;
				case "30": retValue = "48"; break;
				case "31": retValue = "49"; break;
				case "32": retValue = "50"; break;
				case "33": retValue = "51"; break;
				case "34": retValue = "52"; break;
				case "35": retValue = "53"; break;
				case "36": retValue = "54"; break;
				case "37": retValue = "55"; break;
				case "38": retValue = "56"; break;
				case "39": retValue = "57"; break;
				case "3A": retValue = "58"; break;
				case "3B": retValue = "59"; break;
				case "3C": retValue = "60"; break;
				case "3D": retValue = "61"; break;
				case "3E": retValue = "62"; break;
				case "3F": retValue = "63"; break;
				case "40": retValue = "64"; break;
				case "41": retValue = "65"; break;
				case "42": retValue = "66"; break;
				case "43": retValue = "67"; break;
				case "44": retValue = "68"; break;
				case "45": retValue = "69"; break;
				case "46": retValue = "70"; break;
				case "47": retValue = "71"; break;
				case "48": retValue = "72"; break;
				case "49": retValue = "73"; break;
				case "4A": retValue = "74"; break;
				case "4B": retValue = "75"; break;
				case "4C": retValue = "76"; break;
				case "4D": retValue = "77"; break;
				case "4E": retValue = "78"; break;
				case "4F": retValue = "79"; break;
				case "50": retValue = "80"; break;
				case "51": retValue = "81"; break;
				case "52": retValue = "82"; break;
				case "53": retValue = "83"; break;
				case "54": retValue = "84"; break;
				case "55": retValue = "85"; break;
				case "56": retValue = "86"; break;
				case "57": retValue = "87"; break;
				case "58": retValue = "88"; break;
				case "59": retValue = "89"; break;
				case "5A": retValue = "90"; break;
				case "5B": retValue = "91"; break;
				case "5C": retValue = "92"; break;
				case "5D": retValue = "93"; break;
				case "5E": retValue = "94"; break;
				case "5F": retValue = "95"; break;
				case "60": retValue = "96"; break;
				case "61": retValue = "97"; break;
				case "62": retValue = "98"; break;
				case "63": retValue = "99"; break;
				case "64": retValue = "100"; break;
				case "65": retValue = "101"; break;
				case "66": retValue = "102"; break;
				case "67": retValue = "103"; break;
				case "68": retValue = "104"; break;
				case "69": retValue = "105"; break;
				case "6A": retValue = "106"; break;
				case "6B": retValue = "107"; break;
				case "6C": retValue = "108"; break;
				case "6D": retValue = "109"; break;
				case "6E": retValue = "110"; break;
				case "6F": retValue = "111"; break;
				case "70": retValue = "112"; break;
				case "71": retValue = "113"; break;
				case "72": retValue = "114"; break;
				case "73": retValue = "115"; break;
				case "74": retValue = "116"; break;
				case "75": retValue = "117"; break;
				case "76": retValue = "118"; break;
				case "77": retValue = "119"; break;
				case "78": retValue = "120"; break;
				case "79": retValue = "121"; break;
				case "7A": retValue = "122"; break;
				case "7B": retValue = "123"; break;
				case "7C": retValue = "124"; break;
				case "7D": retValue = "125"; break;
				case "7E": retValue = "126"; break;
				case "7F": retValue = "127"; break;
			}
			return retValue;

		}

		/// <summary>
		/// convert wbgreen offset value 
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private static string ConvertWhiteBalanceGreenOffsetMDMToCLI(string data)
		{
			string retValue = null;
			// Reverse of the table above: decimal text from "0" to "127" becomes two uppercase hex
			// digits, for example "100" becomes "64". Inputs with leading zeros such as "07", and
			// values above 127, return null.
			switch (data.ToUpper())
			{
				case "0": retValue = "00"; break;
				case "1": retValue = "01"; break;
				case "2": retValue = "02"; break;
				case "3": retValue = "03"; break;
				case "4": retValue = "04"; break;
				case "5": retValue = "05"; break;
				case "6": retValue = "06"; break;
				case "7": retValue = "07"; break;
				case "8": retValue = "08"; break;
				case "9": retValue = "09"; break;
				case "10": retValue = "0A"; break;
				case "11": retValue = "0B"; break;
				case "12": retValue = "0C"; break;
				case "13": retValue = "0D"; break;
				case "14": retValue = "0E"; break;
				case "15": retValue = "0F"; break;
				case "16": retValue = "10"; break;
				case "17": retValue = "11"; break;
				case "18": retValue = "12"; break;
				case "19": retValue = "13"; break;
				case "20": retValue = "14"; break;
				case "21": retValue = "15"; break;
				case "22": retValue = "16"; break;
				case "23": retValue = "17"; break;
				case "24": retValue = "18"; break;
				case "25": retValue = "19"; break;
				case "26": retValue = "1A"; break;
				case "27": retValue = "1B"; break;
				case "28": retValue = "1C"; break;
				case "29": retValue = "1D"; break;
				case "30": retValue = "1E"; break;
				case "31": retValue = "1F"; break;
				case "32": retValue = "20"; break;
				case "33": retValue = "21"; break;
				case "34": retValue = "22"; break;
				case "35": retValue = "23"; break;
				case "36": retValue = "24"; break;
				case "37": retValue = "25"; break;
				case "38": retValue = "26"; break;
				case "39": retValue = "27"; break;
				case "40": retValue = "28"; break;
				case "41": retValue = "29"; break;
				case "42": retValue = "2A"; break;
				case "43": retValue = "2B"; break;
				case "44": retValue = "2C"; break;
				case "45": retValue = "2D"; break;
				case "46": retValue = "2E"; break;
				case "47": retValue = "2F"; break;
				case "48": retValue = "30"; break;
				case "49": retValue = "31"; break;
				case "50": retValue = "32"; break;
				case "51": retValue = "33"; break;
				case "52": retValue = "34"; break;
				case "53": retValue = "35"; break;
				case "54": retValue = "36"; break;
				case "55": retValue = "37"; break;
				case "56": retValue = "38"; break;
				case "57": retValue = "39"; break;
				case "58": retValue = "3A"; break;
				case "59": retValue = "3B"; break;
				case "60": retValue = "3C"; break;
				case "61": retValue = "3D"; break;
				case "62": retValue = "3E"; break;
				case "63": retValue = "3F"; break;
				case "64": retValue = "40"; break;
				case "65": retValue = "41"; break;
				case "66": retValue = "42"; break;
				case "67": retValue = "43"; break;
				case "68": retValue = "44"; break;
				case "69": retValue = "45"; break;
				case "70": retValue = "46"; break;
				case "71": retValue = "47"; break;
				case "72": retValue = "48"; break;
				case "73": retValue = "49"; break;
				case "74": retValue = "4A"; break;
				case "75": retValue = "4B"; break;
				case "76": retValue = "4C"; break;
				case "77": retValue = "4D"; break;
				case "78": retValue = "4E"; break;
				case "79": retValue = "4F"; break;
				case "80": retValue = "50"; break;
				case "81": retValue = "51"; break;
				case "82": retValue = "52"; break;
				case "83": retValue = "53"; break;
				case "84": retValue = "54"; break;
				case "85": retValue = "55"; break;
				case "86": retValue = "56"; break;
				case "87": retValue = "57"; break;
				case "88": retValue = "58"; break;
				case "89": retValue = "59"; break;
				case "90": retValue = "5A"; break;
				case "91": retValue = "5B"; break;
				case "92": retValue = "5C"; break;
				case "93": retValue = "5D"; break;
				case "94": retValue = "5E"; break;
				case "95": retValue = "5F"; break;
				case "96": retValue = "60"; break;
				case "97": retValue = "61"; break;
				case "98": retValue = "62"; break;
				case "99": retValue = "63"; break;
				case "100": retValue = "64"; break;
				case "101": retValue = "65"; break;
				case "102": retValue = "66"; break;
				case "103": retValue = "67"; break;
				case "104": retValue = "68"; break;
				case "105": retValue = "69"; break;
				case "106": retValue = "6A"; break;
				case "107": retValue = "6B"; break;
				case "108": retValue = "6C"; break;
				case "109": retValue = "6D"; break;
				case "110": retValue = "6E"; break;
				case "111": retValue = "6F"; break;
				case "112": retValue = "70"; break;
				case "113": retValue = "71"; break;
				case "114": retValue = "72"; break;
				case "115": retValue = "73"; break;
				case "116": retValue = "74"; break;
				case "117": retValue = "75"; break;
				case "118": retValue = "76"; break;
				case "119": retValue = "77"; break;
				case "120": retValue = "78"; break;
				case "121": retValue = "79"; break;
				case "122": retValue = "7A"; break;
				case "123": retValue = "7B"; break;
				case "124": retValue = "7C"; break;
				case "125": retValue = "7D"; break;
				case "126": retValue = "7E"; break;
				case "127": retValue = "7F"; break;
			}

			return retValue;
		}

		/// <summary>
		/// Fallback list covering the whole table range, "0" through "127" as decimal strings. It
		/// is used when the model file marks the setting "NA".
		/// </summary>
		private static List<string> GetParameters()
		{
			List<string> parameters = new List<string>();
			for (int counter = 0; counter < 128; counter++)
				parameters.Add(counter.ToString());
			return parameters;
		}

		/// <summary>
		/// Get Parameters for wbgreen offset
		/// </summary>
		/// <param name="req"></param>
		/// <returns></returns>
		public static object GetParameters(MDMControlRequest req)
		{
			// The result is a list holding one list of decimal strings. If anything in the try
			// block throws, such as a missing .cmd file or a hex pair the table cannot decode
			// (int.Parse of null), the catch leaves the outer list with no inner list at all.
			IList<IList<string>> param = new List<IList<string>>();
			IList<string> paramList = new List<string>();
			try
			{
				// An empty CmdPath means the cmd folder under the current working directory. The
				// file name is the model name plus ".cmd", joined to the folder with backslashes.
				string modelPath = (req.CmdPath == "") ? Directory.GetCurrentDirectory() + "\\cmd" : req.CmdPath;
				StreamReader sr = new StreamReader(modelPath + "\\" + req.ModelName + ".cmd");
				String line;
				// -1 marks bounds not yet read; the range loop after the file loop relies on min
				// staying negative so that it adds nothing.
				int min = -1;
				int max = -1;

				using (sr)
				while ((line = sr.ReadLine()) != null)
				{
					// Contains matches "sy:" anywhere in the line, and every matching line is
					// processed. min and max keep the values from the last such line, but once any
					// line sets paramList to null it stays null for the rest of the file.
					if (line.Contains("sy:"))
					{
						string wbgreenoffset = ""; //get offset value
						char[] delimiterChars = { ':' };
						string[] words = line.Split(delimiterChars);

						// Keeps the last field at an odd index after splitting on colons; for
						// "sy:0A7F" that is words[1], "0A7F".
						for (int i = 0; i < words.Length; i++)
						{
							if (i % 2 != 0)
								wbgreenoffset = words[i];
						}
						// An entry containing "NA" selects the full 0 to 127 list, which is built
						// after the loop.
						if (wbgreenoffset.Contains("NA"))
							paramList = null;
						else
						{
							// Walks the field two characters at a time: the first pair sets the
							// minimum and each later pair overwrites the maximum. For example
							// "0A7F" gives min 10 and max 127.
							for (int count = 0; count < wbgreenoffset.Length; count = count + 2)
							{
								if (count == 0)
									min = int.Parse(ConvertWhiteBalanceGreenOffsetCLIToMDM(wbgreenoffset.Substring(count, 2)));
								else
								{
									// A pair of "FE" replaces the whole field with "007F", so at
									// count 2 the next Substring reads "7F" and max becomes 127;
									// "00FE" therefore yields the range 0 to 127.
									if (wbgreenoffset.Substring(count, 2).Equals("FE"))
										wbgreenoffset = "007F";
									max = int.Parse(ConvertWhiteBalanceGreenOffsetCLIToMDM(wbgreenoffset.Substring(count, 2)));
								}
							}

						}

					}

				}
				// This builds min through max inclusive as decimal strings. If no "sy:" line was
				// found, min stays -1, and the list stays empty. If min is
				// greater than max, the list is empty.
				if (paramList != null)
				{
					while (min >= 0 && min <= max)
					{
						paramList.Add(min.ToString());
						min++;
					}


				}
				else
				{
					// Reached only when an "NA" entry was seen; the file's bounds are then
					// ignored.
					paramList = GetParameters();
				}
				// Added only when nothing above threw, so callers see either exactly one inner
				// list or none.
				param.Add(paramList);

			}
			catch
			{
			}
			return param;
		}
	}

}
